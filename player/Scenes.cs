// The scene table, in build order: each scene builds the objects the Unity scene would hold,
// with their inspector fields set.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		EngineHost.AddScene("start", Start);
		EngineHost.AddScene("upsell", Empty);
		EngineHost.AddScene("menu", Empty);
		EngineHost.AddScene("lobby", Empty);
	}

	static void Empty() { }

	/// <summary>Starts Steam, makes the local user and goes on to the next scene.</summary>
	static void Start()
	{
		new GameObject("Steam").AddComponent<SteamBehaviour>();
	}
}
