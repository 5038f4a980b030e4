using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MuseBase;
using MuseBase.Multiplayer;
using Jayrock.Json.Conversion;

/// <summary>
/// One level of the game, and the table of all of them, read from Resources/levels.json. A level
/// is owned when its set is unlocked or the full version is; the art is blank placeholders.
/// </summary>
public class IcarusLevel : MuseLevel
{
	public string[] leads;
	public Texture2D line;
	public Texture2D lineSelect;
	public Vector2 linePosition;
	public Rect mapPosition;
	public bool allowCustomizer;
	public Texture2D splashScreen;
	public Difficulty difficulty;
	public ScoringMode scoringMode;
	public float distance;
	public int cargo;
	/// <summary>The level set this level belongs to (the key of the Strings name is nameKey).</summary>
	public string set;
	private string nameKey;

	private static List<IcarusLevel> table;
	private static readonly List<string> unlockedSets = new List<string>();

	/// <summary>Process-wide; survives scene loads.</summary>
	public static bool IsFullVersion { get; set; }

	/// <summary>A copy of the table's entry for this scene; an unknown scene gets a level of its own
	/// with no leads.</summary>
	public IcarusLevel(string sceneName) {
		this.sceneName = sceneName;
		levelName = sceneName;
		IcarusLevel entry = Get(sceneName);
		if (entry != null) {
			entry.CopyTo(this);
		}
	}

	private IcarusLevel() {
	}

	private void CopyTo(IcarusLevel other) {
		other.levelName = levelName;
		other.levelImage = levelImage;
		other.levelImageOff = levelImageOff;
		other.enabled = enabled;
		other.leads = leads;
		other.line = line;
		other.lineSelect = lineSelect;
		other.linePosition = linePosition;
		other.mapPosition = mapPosition;
		other.allowCustomizer = allowCustomizer;
		other.splashScreen = splashScreen;
		other.difficulty = difficulty;
		other.scoringMode = scoringMode;
		other.distance = distance;
		other.cargo = cargo;
		other.set = set;
		other.nameKey = nameKey;
	}

	/// <summary>Owned: its set is unlocked, or this is the full version.</summary>
	public bool IsUnlocked {
		get { return IsFullVersion || unlockedSets.Contains(set); }
	}

	/// <summary>The table's own entry for a scene, or null.</summary>
	public static IcarusLevel Get(string sceneName) {
		LoadLevelResources();
		return table.Find(l => l.sceneName == sceneName);
	}

	/// <summary>Reads the level table once, with blank placeholder art of the sizes it gives.</summary>
	public static void LoadLevelResources() {
		if (table != null)
			return;
		table = new List<IcarusLevel>();
		TextAsset file = Resources.Load("levels") as TextAsset;
		foreach (IDictionary entry in (IList)JsonConvert.Import(file.text)) {
			IcarusLevel l = new IcarusLevel();
			l.sceneName = (string)entry["scene"];
			l.nameKey = (string)entry["name"];
			l.levelName = l.nameKey;
			l.set = (string)entry["set"];
			l.difficulty = (Difficulty)Enum.Parse(typeof(Difficulty), (string)entry["difficulty"]);
			l.scoringMode = (ScoringMode)Enum.Parse(typeof(ScoringMode), (string)entry["scoring"]);
			l.distance = Convert.ToSingle(entry["distance"]);
			l.cargo = Convert.ToInt32(entry["cargo"]);
			l.allowCustomizer = (bool)entry["customizer"];
			IList leads = entry["leads"] as IList;
			if (leads != null) {
				l.leads = new string[leads.Count];
				leads.CopyTo(l.leads, 0);
			}
			IList line = entry["line"] as IList;
			if (line != null) {
				l.linePosition = new Vector2(Convert.ToSingle(line[0]), Convert.ToSingle(line[1]));
				l.line = Blank(l.sceneName + " route", line[2], line[3]);
				l.lineSelect = Blank(l.sceneName + " route (selected)", line[2], line[3]);
				l.mapPosition = new Rect(l.linePosition.x, l.linePosition.y, l.line.width, l.line.height);
			}
			l.splashScreen = Blank(l.sceneName + " splash", 840, 480);
			l.levelImage = Blank(l.sceneName + " image", 128, 96);
			l.levelImageOff = Blank(l.sceneName + " image (off)", 128, 96);
			table.Add(l);
		}
	}

	private static Texture2D Blank(string name, object width, object height) {
		Texture2D t = new Texture2D(Convert.ToInt32(width), Convert.ToInt32(height));
		t.name = name;
		return t;
	}

	/// <summary>Locks every set again, to be opened by UnlockSet and PurchaseTest, and gives every
	/// level its display name from the text table, which is loaded by now.</summary>
	public static void LevelsInit() {
		LoadLevelResources();
		unlockedSets.Clear();
		foreach (IcarusLevel l in table)
			l.levelName = Strings.Get(l.nameKey);
	}

	/// <summary>The table's levels, in table order.</summary>
	public static IcarusLevel[] AllLevels() {
		LoadLevelResources();
		return table.ToArray();
	}

	/// <summary>The table's levels in table order: the order of the route, then the other maps.</summary>
	public static IEnumerable<IcarusLevel> OrderedLevels() {
		return AllLevels();
	}

	public static void UnlockSet(ModularLevelSet levelSet) {
		levelSet.unlocked = true;
		if (!unlockedSets.Contains(levelSet.setId))
			unlockedSets.Add(levelSet.setId);
	}

	/// <summary>
	/// Asks the service what the signed-in user owns: the full version (item 0), and each set's
	/// item. Offline or signed out, nothing opens.
	/// </summary>
	public static void PurchaseTest(ModularLevelSet[] levelSets) {
		if (MuseGames.User == null || MuseConfig.Offline)
			return;
		if (MuseGames.Owns(ItemsManager.FullVersion))
			IsFullVersion = true;
		if (levelSets == null)
			return;
		foreach (ModularLevelSet s in levelSets) {
			if (MuseGames.Owns(s.itemId))
				UnlockSet(s);
		}
	}
}
