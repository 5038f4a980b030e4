// The host example: does the Unity player's part for the game. It builds the objects of a scene
// (Scenes.cs), then reads typed commands from standard input and steps frames.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		EngineHost.PrefsFolder = Environment.GetEnvironmentVariable("PLAYER_PREFS_DIR")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "player-prefs");
		Scenes.Register();
		if (args.Length > 0) Load(args[0]);
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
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
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Length > w[0].Length ? line.Substring(w[0].Length).Trim() : "";
		try
		{
			switch (w[0])
			{
				case "frames": EngineHost.Step(int.Parse(w[1])); break;
				case "seconds": EngineHost.Seconds(Number(w[1])); break;
				case "objects": Objects(rest, output); break;
				case "mouse": EngineHost.SetMouse(Number(w[1]), Number(w[2])); break;
				case "press": EngineHost.SetButton("mouse0", true); break;
				case "release": EngineHost.SetButton("mouse0", false); break;
				case "button":
					EngineHost.SetButton(w[1], !EngineHost.ButtonHeld(w[1]));
					output.WriteLine(w[1] + (EngineHost.ButtonHeld(w[1]) ? " held" : " released"));
					break;
				case "axis": EngineHost.SetAxis(w[1], Number(w[2])); break;
				case "send": Send(w, output); break;
				case "load": Load(rest); break;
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
		string arg = w.Length > 3 ? string.Join(" ", w.Skip(3)) : null;
		go.SendMessage(w[2], arg, SendMessageOptions.DontRequireReceiver);
	}

	static void Objects(string filter, TextWriter output)
	{
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			if (!go.activeInHierarchy || !go.name.Contains(filter)) continue;
			var parts = go.GetComponents(typeof(Component)).Where(c => !(c is Transform)).Select(c => c.GetType().Name);
			output.WriteLine(go.name + " " + go.transform.position + " [" + string.Join(", ", parts) + "]");
		}
	}
}
