// The host example: does the Unity player's part for the game. It builds the objects of a scene
// (Scenes.cs), then reads typed commands from standard input and steps frames.
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Sets the prefs folder, registers the scenes and optionally loads one, then runs typed
	/// commands until input ends or a command asks to quit; QuitApplication runs once after the
	/// loop either way.
	/// </summary>
	public static int Main(string[] args)
	{
		EngineHost.PrefsFolder = Environment.GetEnvironmentVariable("PLAYER_PREFS_DIR")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "player-prefs");
		Scenes.Register();
		// An unknown scene name here only prints a message; the command loop still starts.
		if (args.Length > 0) Load(args[0]);
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and lines starting with # are skipped, so piped input can carry
			// comments.
			if (line.Length == 0 || line.StartsWith("#")) continue;
			// The name is taken before the command so that any command which changes the loaded
			// level is reported, not only load.
			string scene = Application.loadedLevelName;
			Run(line, Console.Out);
			if (Application.loadedLevelName != scene) Console.WriteLine("scene loaded: " + Application.loadedLevelName);
		}
		EngineHost.QuitApplication();
		return 0;
	}

	static void Load(string scene)
	{
		if (!EngineHost.LoadScene(scene)) Console.WriteLine("unknown scene: " + scene);
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one typed command.</summary>
	public static void Run(string line, TextWriter output)
	{
		// Main passes only trimmed, non-empty lines, so w[0] exists; rest keeps the inner spaces
		// of object names and typed text.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Length > w[0].Length ? line.Substring(w[0].Length).Trim() : "";
		// A missing word raises IndexOutOfRangeException and an unparsable number FormatException;
		// both print one "bad arguments" line, while other exceptions pass on.
		try
		{
			switch (w[0])
			{
				case "frames": EngineHost.Step(int.Parse(w[1])); break;
				case "seconds": EngineHost.Seconds(Number(w[1])); break;
				case "objects": Objects(rest, output); break;
				case "sprites": Sprites(output); break;
				case "gui": Gui(output); break;
				case "click":
					// "click #3" presses control 3 as numbered by gui; any other text goes whole
					// to EngineHost.Press.
					bool found = rest.StartsWith("#") ? EngineHost.Press(int.Parse(rest.Substring(1))) : EngineHost.Press(rest);
					if (!found) output.WriteLine("no control to press: " + rest);
					break;
				case "type": EngineHost.Type(rest); break;
				case "slide":
					// "slide #2 0.5" sets control 2; "slide 0.5" uses the overload without an
					// index.
					if (w[1].StartsWith("#")) EngineHost.Slide(Number(w[2]), int.Parse(w[1].Substring(1)));
					else EngineHost.Slide(Number(w[1]));
					break;
				case "mouse": EngineHost.SetMouse(Number(w[1]), Number(w[2])); break;
				case "press": EngineHost.SetButton("mouse0", true); break;
				case "release": EngineHost.SetButton("mouse0", false); break;
				case "button":
					// Each use flips the button's held state and prints the new state.
					EngineHost.SetButton(w[1], !EngineHost.ButtonHeld(w[1]));
					output.WriteLine(w[1] + (EngineHost.ButtonHeld(w[1]) ? " held" : " released"));
					break;
				// The axis name is everything before the last space, so it may hold spaces: "axis
				// Mouse X 0.5" sets "Mouse X" to 0.5.
				case "axis": EngineHost.SetAxis(rest.Substring(0, rest.LastIndexOf(' ')), Number(w[w.Length - 1])); break;
				case "send": Send(w, output); break;
				case "load": Load(rest); break;
				case "stream": EngineHost.StreamSeconds = Number(w[1]); break;
				case "quit": EngineHost.QuitRequested = true; break;
				default: output.WriteLine("unknown command: " + w[0]); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			output.WriteLine("bad arguments: " + line);
		}
	}

	/// <summary>SendMessage to the named object with one optional text argument, as a hosting web page does.</summary>
	static void Send(string[] w, TextWriter output)
	{
		GameObject go = GameObject.Find(w[1]);
		if (go == null) { output.WriteLine("no object named " + w[1]); return; }
		// Words from the fourth on are joined with single spaces into the one argument; with none,
		// the argument is null.
		string arg = w.Length > 3 ? string.Join(" ", w.Skip(3)) : null;
		go.SendMessage(w[2], arg, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The IMGUI controls drawn in the last frame, numbered for click #N.</summary>
	static void Gui(TextWriter output)
	{
		var controls = EngineHost.GuiControls;
		for (int i = 0; i < controls.Count; i++)
		{
			var c = controls[i];
			// The window prefix appears only for controls inside a window, the area only for
			// placed non-window controls, and alpha only below 1.
			output.WriteLine("#" + i + " " + (c.Window == "" ? "" : c.Window + ": ") + c.Kind + " \"" + c.Text + "\""
				+ (c.Placed && c.Kind != "window" ? " " + Describe(c.Area) : "")
				+ (c.Alpha < 1 ? string.Format(CultureInfo.InvariantCulture, " alpha {0:0.00}", c.Alpha) : "")
				+ (c.Enabled ? "" : " (disabled)"));
		}
	}

	/// <summary>The sprite UI's visible sprites and texts: their rectangles in mouse coordinates
	/// (pixels, origin bottom left) and their alpha in the mesh.</summary>
	static void Sprites(TextWriter output)
	{
		// content is non-public, so the text of each UIMutableText is read by reflection.
		FieldInfo content = typeof(UIMutableText).GetField("content", BindingFlags.NonPublic | BindingFlags.Instance);
		foreach (UISpriteManager ui in Object.FindObjectsOfType(typeof(UISpriteManager)))
		{
			Color[] colors = ui.GetComponent<MeshFilter>().mesh.colors;
			var texts = new Dictionary<UIMutableText, Rect>();
			for (int i = 0; i < ui.UISprites.Length; i++)
			{
				UISprite s = ui.UISprites[i];
				// Sprites not in use, whose upper-left vertex lies beyond the mesh colors, or
				// whose vertex alpha is zero are skipped.
				if (!s.InUse || s.IndexUL >= colors.Length || colors[s.IndexUL].a <= 0) continue;
				Rect g = s.guiRect;
				// Flips y from the GUI's top-left origin: with Screen.height 600, a rect at y 100
				// and height 50 becomes y 450..500.
				Rect r = new Rect(g.x, Screen.height - g.y - g.height, g.width, g.height);
				// Sprites of a UIMutableText are merged into one bounding rectangle per text,
				// skipping zero-width ones.
				UIMutableText text = s.parent as UIMutableText;
				if (text == null) output.WriteLine(string.Format(CultureInfo.InvariantCulture,
					"sprite #{0} {1} {2}", i, Describe(r), Describe(colors[s.IndexUL])));
				else if (r.width > 0) texts[text] = texts.ContainsKey(text) ? Union(texts[text], r) : r;
			}
			foreach (var t in texts)
			{
				// A text's alpha and tint come from its first sprite's vertex color.
				output.WriteLine(string.Format("text \"{0}\" {1} {2}",
					content.GetValue(t.Key), Describe(t.Value), Describe(colors[t.Key.Sprites[0].IndexUL])));
			}
		}
	}

	static Rect Union(Rect a, Rect b)
	{
		// Bounding box of both: (0,0,10,10) and (5,5,10,10) give (0,0,15,15).
		float x = Mathf.Min(a.x, b.x), y = Mathf.Min(a.y, b.y);
		return new Rect(x, y, Mathf.Max(a.xMax, b.xMax) - x, Mathf.Max(a.yMax, b.yMax) - y);
	}

	static string Describe(Color c)
	{
		// The tint is printed only when the color is not pure white.
		return string.Format(CultureInfo.InvariantCulture, "alpha {0:0.00}", c.a)
			+ (c.r == 1 && c.g == 1 && c.b == 1 ? "" : string.Format(CultureInfo.InvariantCulture, " tint {0:0.00},{1:0.00},{2:0.00}", c.r, c.g, c.b));
	}

	static string Describe(Rect r)
	{
		return string.Format(CultureInfo.InvariantCulture, "x {0:0}..{1:0} y {2:0}..{3:0}", r.x, r.xMax, r.y, r.yMax);
	}

	static void Objects(string filter, TextWriter output)
	{
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			// An empty filter matches every name, since Contains("") is true.
			if (!go.activeInHierarchy || !go.name.Contains(filter)) continue;
			// Transform is left out because every object has one.
			var parts = go.GetComponents(typeof(Component)).Where(c => !(c is Transform)).Select(c => c.GetType().Name);
			output.WriteLine(go.name + " " + go.transform.position + " [" + string.Join(", ", parts) + "]");
		}
	}
}
