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
		EngineHost.AddScene("lobby", LobbyScene);
		foreach (IcarusLevel level in IcarusLevel.AllLevels())
			EngineHost.AddScene(level.sceneName, MissionScene);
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
		Sounds(ui);
		Dialog(ui);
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

	static void Sounds(GameObject ui)
	{
		MenuSounds sounds = ui.AddComponent<MenuSounds>();
		sounds.click = Art.Sound("click", 0.2f);
		sounds.smallClick = Art.Sound("small click", 0.1f);
	}

	/// <summary>The multiplayer lobby: the game list and the lobby screen, and the multiplayer
	/// client, which stays for the rest of the run (a second copy of it goes at once).</summary>
	static void LobbyScene()
	{
		GameObject online = new GameObject("MuseMultiplayerClient");
		online.AddComponent<MuseBase.Multiplayer.Unity.MuseMultiplayerClient>().availableLevels = System.Linq.Enumerable.ToArray(IcarusLevel.OrderedLevels());
		online.AddComponent<IcarusMultiplayerLevels>();
		GameObject ui = new GameObject("Lobby");
		Sounds(ui);
		Dialog(ui);
		NewLobbyScreen screen = ui.AddComponent<NewLobbyScreen>();
		screen.skin = Art.Skin();
		screen.gameName = "The game";
		screen.gameUrlName = "game";
		screen.open = true;
	}

	/// <summary>The confirmation dialog of the menus and the pause screen.</summary>
	static void Dialog(GameObject ui)
	{
		ModalConfirmation dialog = ui.AddComponent<ModalConfirmation>();
		dialog.buttonStyle = "OptionsButton";
		dialog.textStyle = "OptionsLabel";
		dialog.windowStyle = "CampaignDelPromptBg";
		dialog.confirmRect = new Rect(0, 0, 400, 160);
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

	/// <summary>A mission, the same for every level (MissionManager takes the level's data): the
	/// airship with its parts, repair points and gun mounts, the player, the camera, two waves of
	/// pirate fleets, the sprite HUD and the game windows, the sky and the sun.</summary>
	static void MissionScene()
	{
		GameObject game = new GameObject("Game");
		MuseBase.Multiplayer.Unity.MuseMultiplayerGame players = game.AddComponent<MuseBase.Multiplayer.Unity.MuseMultiplayerGame>();
		Child("1", game, new Vector3(0, 1, 0));

		GameObject ship = new GameObject("Icarus");
		ShipManager manager = ship.AddComponent<ShipManager>();
		manager.forwardSpeed = 25f;
		string[] parts = { "zeppelin_hitbox", "engine_left_hitbox", "engine_right_hitbox", "rigging_hitbox", "hull_hitbox" };
		string[] points = { "Zeppelin", "L. Engine", "R. Engine", "Rigging", "Cargo Bay" };
		string[] tips = { "RepairZeppelin", "RepairLeftEngine", "RepairRightEngine", "RepairRigging", "RepairCargoBay" };
		Vector3[] places = { new Vector3(0, 12, 0), new Vector3(-6, 3, -8), new Vector3(6, 3, -8), new Vector3(0, 6, 4), new Vector3(0, -2, 0) };
		// The repair points stand on the deck around the player's start, each by its part and out of
		// reach of the gun seats.
		Vector3[] spots = { new Vector3(-3, 1, 4), new Vector3(-5, 1, -6), new Vector3(5, 1, -6), new Vector3(3, 1, 4), new Vector3(0, 1, -5) };
		SmokingTarget smoke = Smoke(ship);
		manager.repairPoints = new RepairPoint[parts.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			GameObject part = Child(parts[i], ship, places[i]);
			part.tag = "AutoTurretTarget";
			part.AddComponent<SphereCollider>().radius = i == 0 ? 8f : 3f;
			part.AddComponent<MuseBase.Multiplayer.Unity.MuseRemoteObject>();
			Target target = part.AddComponent<Target>();
			target.life = i == 0 ? 400f : 200f;
			target.helpAtHealth = 0.5f;
			target.helpKey = tips[i];
			target.smoker = smoke;
			GameObject point = Child(points[i], ship, spots[i]);
			SphereCollider area = point.AddComponent<SphereCollider>();
			area.isTrigger = true;
			area.radius = 1.5f;
			manager.repairPoints[i] = point.AddComponent<RepairPoint>();
			manager.repairPoints[i].repairTarget = target;
		}
		// The engines' propellers tilt and spin as they are damaged.
		for (int i = 1; i <= 2; i++)
		{
			DamageEffect effect = manager.repairPoints[i].repairTarget.gameObject.AddComponent<DamageEffect>();
			effect.affected = Child("propeller", manager.repairPoints[i].repairTarget.gameObject, Vector3.zero).transform;
			effect.fixedRotation = new Vector3(20, 0, 0);
			effect.rotationPerSecond = new Vector3(0, 0, 180);
		}
		// The hull's model bobs and sways with the wind; the rigging's sail sways.
		Child("model", ship, Vector3.zero).AddComponent<ShipMotion>().sway = new Vector3(2, 0, 3);
		Sway sail = Child("sail", manager.repairPoints[3].repairTarget.gameObject, Vector3.zero).AddComponent<Sway>();
		sail.sway = new Vector3(0, 0, 5);
		sail.speed = 0.5f;
		manager.hull = manager.repairPoints[0].repairTarget;
		manager.cargo = manager.repairPoints[4].repairTarget.gameObject.AddComponent<CargoBay>();
		manager.gunPrefabs = new GameObject[8];
		foreach (Guns.Type type in System.Enum.GetValues(typeof(Guns.Type)))
			manager.gunPrefabs[(int)type] = Gun(type);
		Vector3[] mounts = { new Vector3(0, 1, 10), new Vector3(-4, 1, 0), new Vector3(4, 1, 0), new Vector3(0, 1, -10) };
		// Each mount faces outboard from its side: the bow ahead, port and starboard abeam, aft astern.
		float[] facing = { 0, -90, 90, 180 };
		foreach (Guns.Location location in System.Enum.GetValues(typeof(Guns.Location)))
		{
			GameObject mount = Child(location.ToString(), ship, mounts[(int)location]);
			mount.transform.rotation = Quaternion.Euler(0, facing[(int)location], 0);
			mount.AddComponent<MuseBase.Multiplayer.Unity.MuseRemoteObject>();
			mount.AddComponent<GunMount>().location = location;
			mount.GetComponent<GunMount>().dismountPoint = new Vector3(0, 0, -1.5f);
		}

		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(0, 1, 0);
		player.AddComponent<CharacterController>();
		player.AddComponent<CharacterWalker>();
		player.AddComponent<MouseLook>().axes = MouseLook.RotationAxes.MouseX;
		player.AddComponent<FallRecovery>().triggerHeight = -20f;
		// The head pitches with the mouse; the camera follows it.
		GameObject head = Child("Head", player, new Vector3(0, 0.7f, 0));
		head.AddComponent<MouseLook>().axes = MouseLook.RotationAxes.MouseY;
		player.AddComponent<MuseBase.Multiplayer.Unity.MuseRemoteObject>();
		IcarusPlayerObject avatar = player.AddComponent<IcarusPlayerObject>();
		avatar.hostModel = Avatar("Host");
		avatar.guestModel = Avatar("Guest");
		avatar.playerTextures = new[] { Art.Image("host skin", 256, 256), Art.Image("guest skin", 256, 256) };
		avatar.playerNormals = new[] { Art.Image("host normals", 256, 256), Art.Image("guest normals", 256, 256) };
		// The game makes the player objects: one offline, one per player online.
		players.playerPrefab = EngineHost.Prefab(player);

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<PlayerCamera>();

		GameObject mission = new GameObject("Mission");
		mission.AddComponent<MuseBase.Multiplayer.Unity.MuseRemoteObject>();
		MissionManager missionManager = mission.AddComponent<MissionManager>();
		missionManager.waveSpacing = 30f;
		missionManager.upgrades1 = new[] { new Upgrade { type = UpgradeType.Gun, gun = Guns.Type.SuperGatling, count = 1 } };
		missionManager.upgrades2 = new[] { new Upgrade { type = UpgradeType.Armor, count = 1 } };
		Transform aim = manager.hull.transform;
		missionManager.waves = new[] {
			new Wave { preWaveDelay = 5f, activated = new[] { Fleet("Dusters", mission, EnemyConstants.Duster, 3, StrafeMode.Triangular, aim) }, activateDelays = new[] { 0f } },
			new Wave { preWaveDelay = 10f, activated = new[] { Fleet("Gunships", mission, EnemyConstants.Gunship, 2, StrafeMode.Circular, aim),
				Fleet("Aces", mission, EnemyConstants.Ace, 2, StrafeMode.Flank, aim) }, activateDelays = new[] { 0f, 5f } }
		};
		// The planes the host makes are made on the other machines too.
		players.spawnables = System.Array.ConvertAll(mission.GetComponentsInChildren<SpawnPoint>(), s => s.prefab);

		GameObject hud = SpriteUI("HUD");
		SpriteHUD sprites = hud.AddComponent<SpriteHUD>();
		sprites.TrajanProBold30 = sprites.TrajanProBold30Grad = sprites.TrajanProBold12Grad = Art.Font("hud font");
		sprites.fullyRepairedSound = Art.Sound("repaired", 1f);
		hud.AddComponent<SpriteTutorial>().tutFont = sprites.TrajanProBold30;
		IcarusGameWindows screens = hud.AddComponent<IcarusGameWindows>();
		screens.armorIcon = Art.Image("armor icon", 64, 64);
		screens.selectionGlow = Art.Image("selection glow", 128, 128);
		screens.controls = Art.Image("controls tutorial", 840, 480);
		screens.repair1 = Art.Image("repair tutorial 1", 840, 480);
		screens.repair2 = Art.Image("repair tutorial 2", 840, 480);
		screens.guns1 = Art.Image("gun tutorial 1", 840, 480);
		screens.guns2 = Art.Image("gun tutorial 2", 840, 480);
		screens.youAreHere = Art.Image("you are here", 50, 50);
		PopupHelp help = hud.AddComponent<PopupHelp>();
		help.openTipSound = Art.Sound("tip", 0.5f);
		// No tip at first: the inspector keeps the text empty, not null.
		help.showing = "";
		hud.AddComponent<LockCursor>();
		Dialog(hud);

		new GameObject("Sky").AddComponent<SkyManager>();
		GameObject sun = new GameObject("Sun");
		sun.AddComponent<Light>();
		sun.AddComponent<LensFlare>();
		CelestialLight light = sun.AddComponent<CelestialLight>();
		light.cycleTime = 120f;
		light.sleepTime = 60f;
		light.horizonColor = new Color(1f, 0.5f, 0.3f, 1f);
		light.cubemap = new Cubemap();
		new GameObject("Music").AddComponent<MusicManager>().tracks = new[] { Art.Sound("mission theme", 90f), Art.Sound("battle theme", 60f) };
		new GameObject("Sound Effects").AddComponent<SoundEffects>();
		ExplosionSystem explosions = new GameObject("Explosions").AddComponent<ExplosionSystem>();
		explosions.bang = Art.Sound("bang", 1.5f);
		explosions.fireball = EngineHost.Prefab(new GameObject("fireball"));
	}

	/// <summary>The smoke of damaged parts, as puffs that blow away after two seconds.</summary>
	static SmokingTarget Smoke(GameObject parent)
	{
		SmokingTarget smoke = Child("smoke", parent, Vector3.zero).AddComponent<SmokingTarget>();
		smoke.puff = EngineHost.Prefab(new GameObject("smoke puff"));
		return smoke;
	}

	/// <summary>A plane's end: a few fireballs around where it was, and the bang.</summary>
	static GameObject Explosion()
	{
		ExplosionParticles explosion = new GameObject("explosion").AddComponent<ExplosionParticles>();
		explosion.minParticles = 3;
		explosion.maxParticles = 6;
		explosion.minSize = 1f;
		explosion.maxSize = 2f;
		explosion.ellipse = new Vector3(4, 2, 4);
		return EngineHost.Prefab(explosion.gameObject);
	}

	static GameObject Child(string name, GameObject parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		return go;
	}

	/// <summary>A shot: a small trigger sphere that flies and does damage to the other side.</summary>
	static GameObject Shot(string name, Allegiance side, float damage)
	{
		GameObject shot = new GameObject(name);
		shot.AddComponent<Rigidbody>().useGravity = false;
		SphereCollider c = shot.AddComponent<SphereCollider>();
		c.isTrigger = true;
		c.radius = 1f;
		DamageSource d = shot.AddComponent<DamageSource>();
		d.side = side;
		d.damage = damage;
		d.showHitsInHUD = side == Allegiance.Icarus;
		return EngineHost.Prefab(shot);
	}

	/// <summary>A gun of this type: its seat, and the barrel that fires from the pitch joint.</summary>
	static GameObject Gun(Guns.Type type)
	{
		GameObject gun = new GameObject(type.ToString());
		gun.AddComponent<CapsuleCollider>().isTrigger = true;
		GunSeat seat = gun.AddComponent<GunSeat>();
		seat.gunType = type;
		seat.ammunition = 30;
		seat.reloadTime = 3f;
		seat.maxAngles = new Vector3(30, 60, 0);
		seat.tipKey = type.ToString().ToLower().Replace("super", "").Replace("lightning", "tesla");
		GameObject yaw = Child("yaw", gun, Vector3.zero);
		GameObject pitch = Child("pitch", yaw, new Vector3(0, 1, 0));
		GameObject barrel = Child("barrel", pitch, new Vector3(0, 0, 1));
		SpawnPoint shooter = barrel.AddComponent<SpawnPoint>();
		shooter.prefab = Shot(type + " shot", Allegiance.Icarus, 10f);
		// Cannons and rockets fire one heavy shot at a time; the others fire while held.
		bool single = type == Guns.Type.Cannon || type == Guns.Type.SuperCannon || type == Guns.Type.Rocket || type == Guns.Type.SuperRocket;
		seat.networkSingleShots = single;
		seat.reticleType = single ? GunSeat.ReticleType.Circle : GunSeat.ReticleType.Cross;
		seat.fovChange = single ? 5f : 0f;
		shooter.rechargeTime = single ? 1f : 0.1f;
		shooter.launchSpeed = 300f;
		shooter.lifetime = 5f;
		seat.yawTransform = yaw.transform;
		seat.pitchTransform = pitch.transform;
		seat.focus = Child("focus", pitch, new Vector3(0, 0.5f, -1)).transform;
		return EngineHost.Prefab(gun);
	}

	/// <summary>The player's model: the animated character with its skinned mesh.</summary>
	static GameObject Avatar(string name)
	{
		GameObject model = new GameObject(name);
		model.AddComponent<Animation>();
		AnimationParameters walk = Clip("walk", WrapMode.Loop, false);
		walk.trigger = new AnimationAxis { triggerType = AnimationTrigger.OnAxis, axes = new[] { "Horizontal", "Vertical" } };
		model.AddComponent<AnimationManager>().animations = new[] { Clip("idle", WrapMode.Loop, true), walk, Clip("gunner", WrapMode.Loop, false) };
		Child("Body", model, Vector3.zero).AddComponent<SkinnedMeshRenderer>().material = Art.Blank(name + " skin");
		return EngineHost.Prefab(model);
	}

	/// <summary>A pirate fleet under the mission: its spawn point ahead of the ship facing it, the
	/// formation rig, and the plane of this type with its auto turret.</summary>
	static SpawnPoint Fleet(string name, GameObject mission, string typeKey, int count, StrafeMode attack, Transform target)
	{
		GameObject fleetObject = Child(name, mission, new Vector3(0, 30, 400));
		fleetObject.transform.rotation = Quaternion.Euler(0, 180, 0);
		fleetObject.tag = "Pirate";
		SpawnPoint spawn = fleetObject.AddComponent<SpawnPoint>();
		spawn.defaultTarget = target;
		spawn.spread = 20f;

		GameObject plane = new GameObject(typeKey);
		plane.AddComponent<SphereCollider>().radius = 3f;
		plane.AddComponent<Rigidbody>().isKinematic = true;
		plane.AddComponent<MuseBase.Multiplayer.Unity.MuseRemoteObject>();
		FormationFlyer flyer = plane.AddComponent<FormationFlyer>();
		flyer.typeKey = typeKey;
		flyer.speed = typeKey == EnemyConstants.Ace ? 0.5f : 0.4f;
		flyer.useGravity = false;
		flyer.turnSpeed = 2f;
		flyer.damping = 1f;
		flyer.preferredRange = 150f;
		Target life = plane.AddComponent<Target>();
		life.side = Allegiance.Pirate;
		life.life = typeKey == EnemyConstants.Gunship ? 60f : 30f;
		// A shot-down plane spirals down and is destroyed by DeathSpiral, not hidden at once.
		life.destroyOnDeath = false;
		life.smoker = Smoke(plane);
		life.deathEffect = Explosion();
		plane.AddComponent<DeathEffect>();
		plane.AddComponent<DeathSpiral>();
		Child("body", plane, Vector3.zero).AddComponent<MeshRenderer>();
		GameObject turret = Child("turret", plane, new Vector3(0, 0, 2));
		turret.AddComponent<RadarBlip>();
		AutoTurret gun = turret.AddComponent<AutoTurret>();
		gun.startDelay = 5f;
		gun.range = 400f;
		SpawnPoint barrel = turret.AddComponent<SpawnPoint>();
		barrel.prefab = Shot(typeKey + " shot", Allegiance.Pirate, 2f);
		barrel.launchSpeed = 200f;
		barrel.rechargeTime = 0.2f;
		barrel.lifetime = 3f;
		spawn.prefab = EngineHost.Prefab(plane);

		GameObject rig = new GameObject("Formation");
		rig.AddComponent<Formation>();
		Strafer strafer = rig.AddComponent<Strafer>();
		strafer.useGravity = false;
		strafer.runDistance = 300f;
		strafer.speed = 32f;
		strafer.turnSpeed = 2.2f;
		strafer.damping = 1f;
		strafer.avoidanceWeight = strafer.groupWeight = 0f;
		EnemyFleet fleet = fleetObject.AddComponent<EnemyFleet>();
		fleet.formation = EngineHost.Prefab(rig);
		fleet.enemyCount = count;
		fleet.attackBehaviour = attack;
		fleet.reinforcementDelay = 20f;
		fleet.maxReinforcements = count * 3;
		// A survival level has no end, nor do its fleets.
		fleet.infiniteEnemies = IcarusLevel.Get(Application.loadedLevelName).scoringMode == ScoringMode.Survival;
		return spawn;
	}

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
		// The receiver of a game link's code from the hosting page.
		new GameObject("InviteCodeHandler").AddComponent<InviteCodeHandler>();
	}
}
