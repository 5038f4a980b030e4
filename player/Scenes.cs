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
		EngineHost.AddScene("menu", MenuScene);
		EngineHost.AddScene("lobby", Empty);
		foreach (IcarusLevel level in IcarusLevel.AllLevels())
			EngineHost.AddScene(level.sceneName, Empty);
		EngineHost.AddScene("testmenu", TestMenuScene);
		EngineHost.AddScene("singlecharacter", SingleCharacterScene);
	}

	/// <summary>The main menu, the map, the level splash, the options, the ship customizer and the
	/// credits: one object holds them all, with the camera that flies between them.</summary>
	static void MenuScene()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<SplineController>();

		GameObject character = new GameObject("Character");
		character.AddComponent<Animation>();
		AnimationManager animations = character.AddComponent<AnimationManager>();
		animations.animations = new[] { Clip("idle", WrapMode.Loop, true), Clip("wheelspin", WrapMode.Once, false) };

		new GameObject("Music").AddComponent<MusicManager>().tracks = new[] { Art.Sound("menu theme", 120f) };

		GameObject ui = SpriteUI("Menu");
		ui.AddComponent<MenuSounds>();
		ui.GetComponent<MenuSounds>().click = Art.Sound("click", 0.2f);
		ui.GetComponent<MenuSounds>().smallClick = Art.Sound("small click", 0.1f);
		ModalConfirmation dialog = ui.AddComponent<ModalConfirmation>();
		dialog.buttonStyle = "OptionsButton";
		dialog.textStyle = "OptionsLabel";
		dialog.windowStyle = "CampaignDelPromptBg";
		dialog.confirmRect = new Rect(0, 0, 400, 160);
		ui.AddComponent<OptionsWindow>().howToPlay = Art.Image("how to play", 380, 120);
		ui.AddComponent<ShipCustomizer>();
		ui.AddComponent<MuseLoginWindow>();
		Menu menu = ui.AddComponent<Menu>();
		menu.UI = ui.GetComponent<UISpriteManager>();
		menu.TrajanBoldGrad = Art.Font("menu font");
		menu.character = animations;
		menu.wheel = new GameObject("Wheel").AddComponent<SpinOnCommand>();
		menu.creditsScreen = Art.Image("credits", 800, 600);
		menu.demoLevels = new ModularLevelSet { setId = "demo" };
		menu.levelSets = new ModularLevelSet[0];
		Vector3 main = new Vector3(0, 2, -10), map = new Vector3(0, 30, 0), customize = new Vector3(6, 2, -4);
		menu.mainToMapSpline = Path("mainToMap", main, map);
		menu.mapToMainSpline = Path("mapToMain", map, main);
		menu.mapToCustomizeSpline = Path("mapToCustomize", map, customize);
		menu.customizeToMainSpline = Path("customizeToMain", customize, main);
		menu.customizeToMapSpline = Path("customizeToMap", customize, map);
	}

	static AnimationParameters Clip(string name, WrapMode wrap, bool idle)
	{
		AnimationClip clip = new AnimationClip { length = 1.5f, wrapMode = wrap };
		clip.name = name;
		return new AnimationParameters { name = name, animation = clip, wrapMode = wrap, isIdle = idle };
	}

	/// <summary>A camera path: a root whose children are its points, from one place to another.</summary>
	static GameObject Path(string name, Vector3 from, Vector3 to)
	{
		GameObject root = new GameObject(name);
		for (int i = 0; i < 3; i++)
		{
			GameObject point = new GameObject(i.ToString());
			point.transform.parent = root.transform;
			point.transform.position = Vector3.Lerp(from, to, i / 2f) + Vector3.up * (i == 1 ? 3 : 0);
			point.transform.LookAt(to == Vector3.zero ? Vector3.forward : Vector3.zero);
		}
		return root;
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
