// Stand-in for the Unity engine's runtime services (not the engine): Time, Input, Screen,
// PlayerPrefs, Application, Debug and the coroutine yield types, set and stepped by EngineHost.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		internal static float frameTime, frameDelta, fixedStepTime, unscaled;
		internal static bool inFixedStep;
		/// <summary>Scaled time; inside FixedUpdate the time of the fixed step.</summary>
		public static float time { get { return inFixedStep ? fixedStepTime : frameTime; } }
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameDelta; } }
		public static float fixedTime { get { return fixedStepTime; } }
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
		/// <summary>Unscaled time of the frames stepped so far.</summary>
		public static float realtimeSinceStartup { get { return unscaled; } }
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> held = new HashSet<string>(), heldLastFrame = new HashSet<string>();
		internal static Vector3 mouse;

		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return held.Contains(name) && !heldLastFrame.Contains(name); }
		public static bool GetButtonUp(string name) { return !held.Contains(name) && heldLastFrame.Contains(name); }
		/// <summary>Screen pixels, origin at the bottom left.</summary>
		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>A key is held as the button of its KeyCode name.</summary>
		public static bool GetKeyDown(KeyCode key) { return GetButtonDown(key.ToString()); }
		public static bool GetMouseButtonDown(int button) { return GetButtonDown("mouse" + button); }
		/// <summary>Axes read zero until the host sets them again.</summary>
		public static void ResetInputAxes() { axes.Clear(); }
	}

	public enum KeyCode { Escape = 27 }

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
		public static bool fullScreen, lockCursor;
		/// <summary>The sizes a monitor of this machine would offer.</summary>
		public static Resolution[] resolutions
		{
			get
			{
				return new[] { new Resolution { width = 800, height = 600 }, new Resolution { width = 1024, height = 768 },
					new Resolution { width = 1280, height = 720 }, new Resolution { width = 1280, height = 800 },
					new Resolution { width = 1920, height = 1080 } };
			}
		}
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	/// <summary>Saved to prefs.json in EngineHost.PrefsFolder on every change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static Dictionary<string, string> Values
		{
			get
			{
				string file = Path.Combine(EngineHost.PrefsFolder, "prefs.json");
				if (values == null || loadedFrom != file)
				{
					loadedFrom = file;
					values = File.Exists(file)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}
		static void Set(string key, string value)
		{
			Values[key] = value;
			Save();
		}
		static string Get(string key, char kind)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.Length > 0 && v[0] == kind ? v.Substring(2) : null;
		}
		public static void Save()
		{
			Directory.CreateDirectory(EngineHost.PrefsFolder);
			File.WriteAllText(Path.Combine(EngineHost.PrefsFolder, "prefs.json"), JsonSerializer.Serialize(Values));
		}
		public static void SetInt(string key, int value) { Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, "s:" + value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			string v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
	}

	public static class Application
	{
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get { return EngineHost.SceneIndex(loadedLevelName); } }
		/// <summary>Loads at the end of the frame through the host's scene table.</summary>
		public static void LoadLevel(string name) { EngineHost.RequestLoad(name); }
		public static void LoadLevel(int index) { EngineHost.RequestLoad(EngineHost.SceneName(index)); }
		/// <summary>True for a scene of the host's table once it has streamed in (see EngineHost.StreamSeconds).</summary>
		public static bool CanStreamedLevelBeLoaded(int index) { return EngineHost.StreamProgress(index) >= 1f; }
		public static bool CanStreamedLevelBeLoaded(string name) { return CanStreamedLevelBeLoaded(EngineHost.SceneIndex(name)); }
		public static float GetStreamProgressForLevel(string name) { return EngineHost.StreamProgress(EngineHost.SceneIndex(name)); }
		/// <summary>Nothing to open a browser with here: the address is logged.</summary>
		public static void OpenURL(string url) { Debug.Log("Open URL: " + url); }
		/// <summary>Ends the host's frame loop.</summary>
		public static void Quit() { EngineHost.QuitRequested = true; }
		/// <summary>A standalone player has no page address.</summary>
		public static string absoluteUrl { get { return ""; } }
		/// <summary>No hosting page here: the script is logged.</summary>
		public static void ExternalEval(string script) { Debug.Log("External eval: " + script); }
	}

	public sealed class WWW
	{
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
	}

	/// <summary>Nothing is measured here.</summary>
	public static class Profiler
	{
		public static void BeginSample(string name) { }
		public static void EndSample() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	/// <summary>The game's Resources folder, beside the assemblies: text files load as TextAssets.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			foreach (string ext in new[] { ".json", ".txt", ".xml" })
			{
				string file = Path.Combine(folder, path + ext);
				if (File.Exists(file)) { TextAsset t = new TextAsset(File.ReadAllText(file)); t.name = Path.GetFileName(path); return t; }
			}
			return null;
		}
	}

	public class YieldInstruction { }

	/// <summary>Resumes the coroutine once this many seconds of scaled time have passed.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal string method;
		internal bool done;
		internal int resumeFrame;
		internal float resumeTime = float.NegativeInfinity;
		internal Coroutine waitingFor, waiter;
	}
}
