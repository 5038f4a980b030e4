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
		EngineHost.AddScene("upsell", UpsellScene);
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

	/// <summary>The splash offering the full version before the menu.</summary>
	static void UpsellScene()
	{
		Upsell upsell = new GameObject("Upsell").AddComponent<Upsell>();
		upsell.skin = Art.Skin();
		upsell.upsellScreen = Art.Image("upsell", 840, 480);
		upsell.buyButton = new Rect(560, 400, 240, 50);
		upsell.boughtButton = new Rect(300, 400, 240, 50);
		upsell.proceedButton = new Rect(280, 450, 280, 24);
	}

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
