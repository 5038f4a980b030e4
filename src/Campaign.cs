using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Jayrock.Json.Conversion;

/// <summary>
/// A campaign's progress, kept in up to three save slots in PlayerPrefs: the levels beaten, the
/// tips seen, the best cargo per level, the upgrades earned and the guns chosen per level. The
/// slot list and the current slot are kept in PlayerPrefs too.
/// </summary>
public class Campaign
{
	public const int MaxCampaigns = 3;
	/// <summary>Every mount carries a Gatling until upgrades allow other guns.</summary>
	public const Guns.Type StandardGun = Guns.Type.Gatling;

	public static Campaign Instance { get; set; }
	public static List<int> CampaignList = new List<int>();

	public List<string> unlocked = new List<string>();
	public List<string> tipsViewed = new List<string>();
	public Dictionary<string, int> cargoPercent = new Dictionary<string, int>();
	/// <summary>Earned upgrades, keyed by the level they came from.</summary>
	public Dictionary<string, Upgrade> upgrades = new Dictionary<string, Upgrade>();
	/// <summary>What the counted upgrades allow: guns of each type beyond the standard ones, and armor.</summary>
	public Dictionary<Guns.Type, int> gunInventory = new Dictionary<Guns.Type, int>();
	public int armor;
	private Dictionary<string, IDictionary<Guns.Location, Guns.Type>> configs = new Dictionary<string, IDictionary<Guns.Location, Guns.Type>>();

	/// <summary>The current slot; it is remembered in PlayerPrefs.</summary>
	public static int SaveSlot {
		get { return PlayerPrefs.GetInt("CampaignSlot", 0); }
		set { PlayerPrefs.SetInt("CampaignSlot", value); }
	}

	private static void LoadList() {
		CampaignList.Clear();
		foreach (string slot in PlayerPrefs.GetString("CampaignList", "0").Split(',')) {
			if (slot.Length > 0)
				CampaignList.Add(int.Parse(slot));
		}
		if (CampaignList.Count == 0)
			CampaignList.Add(0);
		if (!CampaignList.Contains(SaveSlot))
			SaveSlot = CampaignList[0];
	}

	private static void SaveList() {
		PlayerPrefs.SetString("CampaignList", string.Join(",", CampaignList.ConvertAll(i => i.ToString()).ToArray()));
	}

	/// <summary>Loads the current slot into Instance; a slot never saved starts a new campaign.</summary>
	public static void LoadFromPrefs() {
		LoadList();
		Campaign c = new Campaign();
		string saved = PlayerPrefs.GetString("Campaign" + SaveSlot, "");
		if (saved.Length > 0)
			c.Read((CampaignJSON)JsonConvert.Import(typeof(CampaignJSON), saved));
		Instance = c;
		c.CalculateUpgrades();
	}

	public void SaveToPrefs() {
		PlayerPrefs.SetString("Campaign" + SaveSlot, JsonConvert.ExportToString(new CampaignJSON(this)));
	}

	private void Read(CampaignJSON saved) {
		if (saved.unlocked != null)
			unlocked.AddRange(saved.unlocked);
		if (saved.tipsViewed != null)
			tipsViewed.AddRange(saved.tipsViewed);
		if (saved.cargoPercent != null) {
			foreach (DictionaryEntry e in saved.cargoPercent)
				cargoPercent[(string)e.Key] = Convert.ToInt32(e.Value);
		}
		if (saved.upgrades != null) {
			foreach (Upgrade up in saved.upgrades)
				upgrades[KeyFor(up.name)] = up;
		}
		if (saved.selectedGuns != null) {
			foreach (DictionaryEntry level in saved.selectedGuns) {
				IDictionary<Guns.Location, Guns.Type> guns = GetGuns((string)level.Key);
				foreach (DictionaryEntry g in (IDictionary)level.Value)
					guns[(Guns.Location)Enum.Parse(typeof(Guns.Location), (string)g.Key)] = (Guns.Type)Enum.Parse(typeof(Guns.Type), (string)g.Value);
			}
		}
	}

	/// <summary>The level's own key, or the level's key with #n when it already holds one.</summary>
	private string KeyFor(string name) {
		string key = name;
		for (int n = 1; upgrades.ContainsKey(key); n++)
			key = name + "#" + n;
		return key;
	}

	/// <summary>Opens a new campaign in the first free slot and makes it current.</summary>
	public static void AddCampaign() {
		LoadList();
		if (CampaignList.Count >= MaxCampaigns)
			return;
		int slot = 0;
		while (CampaignList.Contains(slot))
			slot++;
		CampaignList.Add(slot);
		CampaignList.Sort();
		SaveList();
		SaveSlot = slot;
		Reset();
	}

	/// <summary>Removes a slot; the last one stays. Deleting the current slot makes the first left
	/// current.</summary>
	public static void DeleteCampaign(int slot) {
		LoadList();
		if (CampaignList.Count <= 1 || !CampaignList.Remove(slot))
			return;
		PlayerPrefs.DeleteKey("Campaign" + slot);
		SaveList();
		if (slot == SaveSlot) {
			SaveSlot = CampaignList[0];
			LoadFromPrefs();
		}
	}

	/// <summary>Starts the current slot over.</summary>
	public static void Reset() {
		Instance = new Campaign();
		Instance.SaveToPrefs();
	}

	/// <summary>A level's reward; winning the level again replaces it.</summary>
	public void AddUpgrade(string level, Upgrade up) {
		up.name = level;
		upgrades[level] = up;
		CalculateUpgrades();
	}

	public void AddUpgrades(string key, Upgrade[] ups) {
		foreach (Upgrade up in ups) {
			Upgrade copy = new Upgrade { type = up.type, gun = up.gun, count = up.count, name = key };
			upgrades[KeyFor(key)] = copy;
		}
		CalculateUpgrades();
	}

	/// <summary>Counts every upgrade earned.</summary>
	public void CalculateUpgrades() {
		Count(null);
	}

	/// <summary>Counts only the upgrades earned on the levels of this route.</summary>
	public void CalculateUpgrades(List<string> path) {
		Count(path);
	}

	private void Count(List<string> path) {
		gunInventory = new Dictionary<Guns.Type, int>();
		armor = 0;
		foreach (Upgrade up in upgrades.Values) {
			if (path != null && !path.Contains(up.name))
				continue;
			if (up.type == UpgradeType.Gun) {
				int had;
				gunInventory.TryGetValue(up.gun, out had);
				gunInventory[up.gun] = had + up.count;
			}
			else if (up.type == UpgradeType.Armor) {
				armor += up.count;
			}
		}
	}

	/// <summary>
	/// The levels from the start of the route to the target, through leads: through beaten levels
	/// where they reach it, else the shortest way. Just the target when no route reaches it.
	/// </summary>
	public List<string> BuildPath(string sceneName) {
		List<string> path = Route(sceneName, true);
		return path ?? Route(sceneName, false) ?? new List<string> { sceneName };
	}

	private List<string> Route(string target, bool beatenOnly) {
		Dictionary<string, string> cameFrom = new Dictionary<string, string>();
		Queue<string> open = new Queue<string>();
		open.Enqueue("clearskies");
		cameFrom["clearskies"] = null;
		while (open.Count > 0) {
			string at = open.Dequeue();
			if (at == target) {
				List<string> path = new List<string>();
				for (string s = at; s != null; s = cameFrom[s])
					path.Insert(0, s);
				return path;
			}
			if (beatenOnly && !unlocked.Contains(at))
				continue;
			IcarusLevel level = IcarusLevel.Get(at);
			if (level == null || level.leads == null)
				continue;
			foreach (string next in level.leads) {
				if (!cameFrom.ContainsKey(next)) {
					cameFrom[next] = at;
					open.Enqueue(next);
				}
			}
		}
		return null;
	}

	/// <summary>The chosen guns of every level that has a choice.</summary>
	public IDictionary<string, IDictionary<Guns.Location, Guns.Type>> AllConfigs() {
		return configs;
	}

	/// <summary>The guns chosen for a level, one per mount; standard guns until one is chosen.
	/// The dictionary is the campaign's own, so a change to it is kept.</summary>
	public IDictionary<Guns.Location, Guns.Type> GetGuns(string level) {
		IDictionary<Guns.Location, Guns.Type> guns;
		if (!configs.TryGetValue(level, out guns)) {
			guns = new Dictionary<Guns.Location, Guns.Type>();
			foreach (Guns.Location l in Enum.GetValues(typeof(Guns.Location)))
				guns[l] = StandardGun;
			configs[level] = guns;
		}
		return guns;
	}
}
