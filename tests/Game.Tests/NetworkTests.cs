using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using MuseBase.Multiplayer.Unity;
using Jayrock.Json.Conversion;

/// <summary>A mission started from the lobby, between this game (A, the host) and another player
/// (B), who reaches the services stand-in as another copy of the game would, with its SYNC
/// requests.</summary>
public class NetworkTests : PlayerTest
{
	string key;
	long since;

	/// <summary>A hosts a custom game on a map (the first by default), B joins, A starts it, B has
	/// started too.</summary>
	void StartedGame(string map = "Clear Skies", string third = null)
	{
		PlayerPrefs.SetInt("HelpShowTips", 0);
		ToLobby();
		Press("CREATE A GAME");
		Seconds(1f);
		Press(map);
		Press("Create Game");
		Seconds(1f);
		key = MuseMultiplayerClient.Instance.Lobby.uniqueKey.ToString();
		Assert.Equal("joined", MuseConfig.Request("JOIN " + key + " " + bee + " bee"));
		string other = null;
		if (third != null)
		{
			other = MuseConfig.Request("LOGIN " + third);
			MuseConfig.Request("JOIN " + key + " " + other + " " + third);
		}
		Seconds(1f);
		Press("Start!");
		Seconds(1f);
		Assert.Equal(map, IcarusLevel.Get(Application.loadedLevelName).levelName);
		Assert.True(MuseMultiplayerGame.IsNetworkGame);
		Sync("{\"started\":true}");
		if (third != null) MuseConfig.Request("SYNC " + key + " " + other + " 0 {\"started\":true}");
		Seconds(1f);
		Assert.True(MuseMultiplayerGame.Current.Begun);
		// Online the mission starts in play, with no tutorial.
		Assert.True(Screen.lockCursor);
		Frames(3);
	}

	/// <summary>B's sync: what it sends, and the views that others changed since its last one.</summary>
	List<IDictionary> Sync(string changes)
	{
		IDictionary answer = (IDictionary)JsonConvert.Import(MuseConfig.Request("SYNC " + key + " " + bee + " " + since + " " + changes));
		since = System.Convert.ToInt64(answer["seq"]);
		return ((IList)answer["views"]).Cast<IDictionary>().ToList();
	}

	static string Field(IDictionary view, string name)
	{
		IDictionary fields = (IDictionary)view["fields"];
		return fields.Contains(name) ? (string)fields[name] : null;
	}

	[Fact]
	public void TheHostsMissionReachesTheOtherPlayer()
	{
		StartedGame();
		Assert.Equal(2, IcarusPlayerObject.AllPlayers.Count);
		Seconds(10f);
		List<IDictionary> views = Sync("{}");
		IDictionary mission = views.Single(v => Field(v, "i101") != null);
		Assert.InRange(long.Parse(Field(mission, "i101")) / 1000f, 250f, 300f);
		// The host's planes, with their places: a fleet of 3 grows by half again for two players.
		Assert.Equal(4, views.Count(v => (string)v["prefab"] == EnemyConstants.Duster && Field(v, "v11") != null));

		// B walks: A's copy of B's avatar follows.
		IcarusPlayerObject other = IcarusPlayerObject.AllPlayers.Single(p => p.Player.UserId == bee);
		long avatar = other.GetComponent<MuseRemoteObject>().MyView.Id;
		Sync("{\"views\":[{\"id\":" + avatar + ",\"controller\":" + bee + ",\"fields\":{\"v11\":\"5,1,5\",\"v12\":\"0,90,0\",\"s0\":\"walk\"}}]}");
		Seconds(2f);
		Assert.True((other.transform.localPosition - new Vector3(5, 1, 5)).magnitude < 0.5f);

		// B mans the aft gun: its aim and fire show here.
		GunSeat aft = GameObject.Find("Aft_Gatling").GetComponent<GunSeat>();
		long mount = aft.remote.MyView.Id;
		Sync("{\"views\":[{\"id\":" + mount + ",\"fields\":{\"v12\":\"0,30,0\",\"f0\":\"1\",\"i100\":\"20\"}}]}");
		Sync("{\"lock\":[" + mount + "]}");
		Seconds(1.5f);
		Assert.InRange(aft.yawTransform.localEulerAngles.y, 29f, 31f);
		Assert.Contains(EngineHost.SceneObjects(), g => g.name == "Gatling shot(Clone)");
		Assert.True(aft.InUse);
		Sync("{\"views\":[{\"id\":" + mount + ",\"fields\":{\"f0\":\"0\"}}]}");
		Seconds(6f);

				// B's hit on a host plane arrives as an event; the plane's death reaches B.
		long plane = Planes("Dusters").Select(p => p.GetComponent<Target>()).First(t => t != null && t.life > 0).GetComponent<MuseRemoteObject>().MyView.Id;
		Sync("{\"events\":[{\"view\":" + plane + ",\"action\":1,\"ints\":{\"0\":100000,\"1\":0}}]}");
		Seconds(1f);
		Assert.True(MissionManager.Instance.kills[EnemyConstants.Duster] >= 1);
		Seconds(4f);
		Assert.Contains(Sync("{}"), v => System.Convert.ToInt64(v["id"]) == plane && (bool)v["destroyed"]);

		// The end reaches B.
		Fly(108f);
		Assert.True(MissionManager.Instance.MissionComplete);
		Assert.Contains(Sync("{}"), v => Field(v, "f0") == "1" && Field(v, "i101") != null);
		// The end screen lists the crew; the host goes back to the lobby after 14 s.
		Assert.Contains("bee", Shown());
		Seconds(15f);
		Assert.Equal("lobby", Application.loadedLevelName);
	}

	[Fact]
	public void OnANoCargoMapTheCargoGoesDownWithTheShip()
	{
		StartedGame("Hot Day");
		Assert.True(ShipManager.Instance.cargo.currentCargo > 0);
		GameObject.Find("zeppelin_hitbox").GetComponent<Target>().ApplyDamage(1000f, 0f);
		Seconds(7f);
		Assert.True(MissionManager.Instance.MissionComplete);
		Assert.Equal(0, ShipManager.Instance.cargo.currentCargo);
	}

	/// <summary>B hosts a game on Clear Skies, A joins it and B starts it.</summary>
	void JoinedGame()
	{
		PlayerPrefs.SetInt("HelpShowTips", 0);
		ToLobby();
		key = MuseConfig.Request("CREATE " + bee + " bee 0 0 0 4 bee%27s%20game");
		MuseConfig.Request("SET " + key + " " + bee + " 0 0 0");
		MuseMultiplayerClient.Instance.JoinLobby(long.Parse(key));
		MuseConfig.Request("START " + key + " " + bee);
		Seconds(1.5f);
		Assert.Equal("clearskies", Application.loadedLevelName);
		Assert.False(MuseMultiplayerGame.Current.IsHost);
	}

	static long View(string name) { return GameObject.Find(name).GetComponent<MuseRemoteObject>().MyView.Id; }

	[Fact]
	public void OnTheOtherPlayersMachineTheHostsGameIsFollowed()
	{
		JoinedGame();
		long mission = MissionManager.Instance.GetComponent<MuseRemoteObject>().MyView.Id;
		long bow = View("Bow");
		Sync("{\"started\":true,\"views\":[{\"id\":" + mission + ",\"fields\":{\"i100\":\"900\",\"i101\":\"1500000\",\"i102\":\"60000\",\"f0\":\"0\"}},"
			+ "{\"id\":" + bow + ",\"fields\":{}},"
			+ "{\"id\":" + bee + "000001,\"prefab\":\"" + EnemyConstants.Duster + "\",\"fields\":{\"v11\":\"40,30,200\",\"v12\":\"0,180,0\",\"v100\":\"0,0,-1\",\"s200\":\"Dusters\",\"i0\":\"30000\"}}]}");
		Sync("{\"lock\":[" + bow + "]}");
		Frames(1);
		Seconds(1f);
		// The host sends its mission's state as it goes.
		Sync("{\"views\":[{\"id\":" + mission + ",\"fields\":{\"i100\":\"900\",\"i101\":\"1500000\",\"i102\":\"60000\"}},"
			+ "{\"id\":" + bee + "000001,\"fields\":{\"v11\":\"40,30,200\",\"v100\":\"0,0,-1\",\"s200\":\"Dusters\",\"i0\":\"30000\"}}]}");
		Seconds(0.5f);

		// The host's distance, time and cargo, and its plane, joined to its fleet.
		Assert.InRange(MissionManager.Instance.distanceTraveled, 1500f, 1515f);
		Assert.Equal(900, ShipManager.Instance.cargo.currentCargo);
		Transform plane = Planes("Dusters").Single();
		Assert.True((plane.position - new Vector3(40, 30, 200)).magnitude < 60f);

		// The bow gun is the host's, locked: this player cannot take its seat.
		Walk("Vertical", 1f, 2.3f);
		Use("Use");
		Assert.False(GameObject.Find("Bow_Gatling").GetComponent<GunSeat>().InUse && PlayerCamera.playerCam.View == PointOfView.First);

		// Five seconds without the host: the lag warning.
		Seconds(6f);
		Assert.True(MissionManager.Instance.MissionLag);
		Assert.Contains("Press ESC to leave", string.Join("|", Shown()));

		// Leave this game: back to the lobby, out of the game.
		Use("Escape");
		Press("Leave this game");
		Frames(1);
		Press(Strings.leave);
		Frames(3);
		Assert.Equal("lobby", Application.loadedLevelName);
		Assert.Equal("gone", MuseConfig.Request("SYNC " + key + " " + MuseMultiplayerClient.Instance.Player.UserId + " 0 {}"));
	}

	[Fact]
	public void TheOtherPlayersEndScreenShowsTheHostsCargo()
	{
		JoinedGame();
		long mission = MissionManager.Instance.GetComponent<MuseRemoteObject>().MyView.Id, hull = View("hull_hitbox"), zeppelin = View("zeppelin_hitbox");
		Sync("{\"started\":true,\"views\":[{\"id\":" + mission + ",\"fields\":{\"i100\":\"480\",\"i101\":\"1500000\",\"i102\":\"60000\",\"f0\":\"0\"}},"
			+ "{\"id\":" + hull + ",\"fields\":{\"i0\":\"0\",\"i1\":\"0\"}},{\"id\":" + zeppelin + ",\"fields\":{\"i0\":\"0\",\"i1\":\"0\"}}]}");
		Frames(1);
		Seconds(0.5f);
		// The host's ship goes down: its parts are taken out of the game, and the mission ends.
		Sync("{\"destroy\":[" + hull + "," + zeppelin + "]}");
		Seconds(1f);
		Sync("{\"views\":[{\"id\":" + mission + ",\"fields\":{\"f0\":\"1\"}}]}");
		Seconds(1f);
		Assert.True(MissionManager.Instance.MissionComplete);
		string[] shown = Shown();
		Assert.Equal("480", shown[System.Array.IndexOf(shown, "Cargo remaining: ") + 1]);
	}

	[Fact]
	public void BackInTheLobbyTheGameStartsAgain()
	{
		// A crew of three: the third player wears the last of the two guest skins.
		StartedGame("Clear Skies", "cee");
		Assert.Equal(3, IcarusPlayerObject.AllPlayers.Count);
		// B takes a host's part out of the game; the next game starts whole.
		long part = View("engine_left_hitbox");
		Sync("{\"destroy\":[" + part + "]}");
		MissionManager.Instance.EndMission();
		Seconds(1f);
		Press("Return to Lobby");
		Frames(3);
		Assert.Equal("lobby", Application.loadedLevelName);
		Seconds(1f);
		Assert.Contains("\"inGame\":false,\"started\":false", MuseConfig.Request("STATE " + key + " " + bee));
		Assert.True(Control("Start!").Enabled);

		Press("Start!");
		Seconds(1f);
		Assert.Equal("clearskies", Application.loadedLevelName);
		Assert.Contains("\"started\":true", MuseConfig.Request("STATE " + key + " " + bee));
		since = 0;
		Assert.DoesNotContain(Sync("{\"started\":true}"), v => System.Convert.ToInt64(v["id"]) == part && (bool)v["destroyed"]);
		// The cursor stayed locked, so this mission starts in play; Escape offers the way out.
		Use("Escape");
		Frames(2);
		Assert.Contains("Leave this game", Shown());
	}

	[Fact]
	public void APlayerWhoLeavesIsGone()
	{
		StartedGame();
		// B mans the aft gun, then leaves the game.
		GunSeat aft = GameObject.Find("Aft_Gatling").GetComponent<GunSeat>();
		long mount = aft.remote.MyView.Id;
		Sync("{\"views\":[{\"id\":" + mount + ",\"fields\":{\"v12\":\"0,30,0\"}}]}");
		Sync("{\"lock\":[" + mount + "]}");
		Seconds(1f);
		Assert.True(aft.InUse);
		MuseConfig.Request("LEAVE " + key + " " + bee);
		Seconds(1f);
		Assert.Null(GameObject.Find("bee"));
		Assert.Single(IcarusPlayerObject.AllPlayers);

		IcarusPlayerObject.LocalPlayer.transform.position = aft.transform.position;
		Frames(2);
		Use("Use");
		Assert.True(aft.InUse && PlayerCamera.playerCam.View == PointOfView.First);

		// A seat without a network object of its own takes the player as offline.
		Seconds(0.5f);
		StepOffTheGun();
		GunSeat bow = GameObject.Find("Bow_Gatling").GetComponent<GunSeat>();
		bow.remote = null;
		IcarusPlayerObject.LocalPlayer.transform.position = bow.transform.position;
		Frames(2);
		Use("Use");
		Assert.True(bow.InUse);
	}
}
