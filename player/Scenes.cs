// The scene table, in build order: each scene builds the objects the Unity scene would hold,
// with their inspector fields set.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// The skin asset the window library is given.
		MuseWinSettings.PrimarySkin = Art.Skin();
		EngineHost.AddScene("start", Start);
		EngineHost.AddScene("upsell", Empty);
		EngineHost.AddScene("menu", Empty);
		EngineHost.AddScene("lobby", Empty);
		EngineHost.AddScene("testmenu", TestMenuScene);
		EngineHost.AddScene("singlecharacter", SingleCharacterScene);
	}

	/// <summary>An object with the sprite manager and its atlas material, as the sprite scenes hold.</summary>
	static GameObject SpriteUI(string name)
	{
		GameObject ui = new GameObject(name);
		ui.AddComponent<UISpriteManager>().materials = new[] { Art.Blank("atlas") };
		return ui;
	}

	static void TestMenuScene()
	{
		SpriteUI("TestMenu").AddComponent<TestMenu>();
	}

	static void SingleCharacterScene()
	{
		SpriteUI("SingleCharacter").AddComponent<SingleCharacter>().font = Art.Font("font");
	}

	static void Empty() { }

	/// <summary>One object that lives on through every scene: the text table, the translation
	/// receiver a hosting page sends to, and Steam, which starts the user and the next scene.</summary>
	static void Start()
	{
		GameObject persistent = new GameObject("TranslationManager");
		persistent.AddComponent<Strings>().sourceFile = Art.Text("strings");
		persistent.AddComponent<TranslationManager>();
		persistent.AddComponent<SteamBehaviour>();
	}
}
