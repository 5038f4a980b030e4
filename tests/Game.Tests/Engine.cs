// Test helpers: every test starts from an empty engine stand-in with its own prefs folder.
using System;
using System.IO;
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
