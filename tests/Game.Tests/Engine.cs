// Test helpers: every test starts from an empty engine stand-in with its own prefs folder.
using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest : IDisposable
{
	protected EngineTest()
	{
		EngineHost.Reset();
		EngineHost.PrefsFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
	}

	public virtual void Dispose()
	{
		EngineHost.Reset();
		if (Directory.Exists(EngineHost.PrefsFolder)) Directory.Delete(EngineHost.PrefsFolder, true);
	}

	[DllImport("libc")] protected static extern int setenv(string name, string value, int overwrite);
	[DllImport("libc")] protected static extern int unsetenv(string name);

	/// <summary>What the action writes to the console, as the player shows it.</summary>
	protected static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}

	/// <summary>Builds an object with one component, fields set before Awake as a scene load does.</summary>
	protected static T Make<T>(Vector3 position, Action<T> setup = null) where T : Component
	{
		T component = null;
		EngineHost.Build(() =>
		{
			GameObject go = new GameObject(typeof(T).Name);
			go.transform.position = position;
			component = go.AddComponent<T>();
			if (setup != null) setup(component);
		});
		return component;
	}
}
