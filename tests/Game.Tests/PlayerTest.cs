using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MuseBase;
using MuseBase.Multiplayer.Unity;
using Services;
using UnityEngine;
using Xunit;

/// <summary>A player's way in: from the start scene through the upsell splash to the menu and the
/// map, with the services stand-in running and a signed-in Steam user.</summary>
public abstract class PlayerTest : EngineTest
{
	protected readonly string userFile = Path.GetTempFileName();
	protected ServiceServer server;
	protected string log = "";
	/// <summary>The other player's id with the service, once ToLobby has signed it in.</summary>
	protected int bee;

	protected PlayerTest()
	{
		File.WriteAllText(userFile, "76561197960287930\nTest Pilot\navatar1\n");
		setenv("STEAM_USER_FILE", userFile, 1);
		// A new run of the program: the menu's first-load work happens again.
		typeof(Menu).GetField("initialAwake", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		typeof(MuseGames).GetProperty("User").SetValue(null, null);
		Menu.InCampaign = false;
		IcarusLevel.IsFullVersion = false;
		QualitySettings.currentLevel = QualityLevel.Good;
		AudioListener.volume = 1f;
	}

	public override void Dispose()
	{
		if (MuseMultiplayerClient.Instance) UnityEngine.Object.DestroyImmediate(MuseMultiplayerClient.Instance.gameObject);
		MuseMultiplayerClient.Instance = null;
		if (server != null) server.Stop();
		SteamFacade.Instance.ShutDown();
		unsetenv("STEAM_USER_FILE");
		File.Delete(userFile);
		File.Delete(userFile + ".stats");
		base.Dispose();
	}

	/// <summary>From the menu's Multiplayer entry to the lobby, connected; the other player (bee)
	/// signs in to the service.</summary>
	protected MuseMultiplayerClient ToLobby()
	{
		ToMenu();
		ClickSprite("Multiplayer");
		Seconds(2f);
		Assert.Equal("lobby", Application.loadedLevelName);
		bee = int.Parse(MuseConfig.Request("LOGIN bee") ?? "0");
		return MuseMultiplayerClient.Instance;
	}

	/// <summary>From the start scene through the upsell splash to the menu, with the service running.</summary>
	protected void ToMenu(int serviceVersion = 12)
	{
		if (server == null)
		{
			server = new ServiceServer(MuseConfig.ServicePort, serviceVersion);
			server.Start();
		}
		Scenes.Register();
		log += Capture(() =>
		{
			EngineHost.LoadScene("start");
			EngineHost.Seconds(2f);
			Assert.True(EngineHost.Press("continue"));
			EngineHost.Step(3);
			Assert.Equal("menu", Application.loadedLevelName);
			EngineHost.Seconds(1f);
		});
	}

	protected void Frames(int n) { log += Capture(() => EngineHost.Step(n)); }
	protected void Seconds(float s) { log += Capture(() => EngineHost.Seconds(s)); }

	/// <summary>A stretch of a mission with the crew keeping the ship whole: a part that was hit is
	/// restored every second, so the enemies' random fire cannot bring the ship down.</summary>
	protected void Fly(float s)
	{
		for (; s > 0f; s -= 1f)
		{
			Seconds(Mathf.Min(s, 1f));
			foreach (RepairPoint point in ShipManager.Instance.repairPoints)
				if (point.repairTarget.life < point.repairTarget.MaxLife) point.repairTarget.RestoreHealth();
		}
	}

	protected static string[] Shown() { return EngineHost.GuiControls.Select(c => c.Text).ToArray(); }
	protected static EngineHost.Control Control(string text) { return EngineHost.GuiControls.First(c => c.Text == text); }

	protected void Press(string text)
	{
		Assert.True(EngineHost.Press(text), "no control " + text + " in " + string.Join(" | ", Shown()));
		Frames(1);
	}

	/// <summary>The host's sprites command, as text lines.</summary>
	protected static string[] Sprites()
	{
		StringWriter output = new StringWriter();
		Program.Run("sprites", output);
		return output.ToString().Split('\n');
	}

	protected static string SpriteLine(string text) { return Sprites().First(l => l.StartsWith("text \"" + text + "\"")); }

	protected static Vector2 Centre(string line)
	{
		Match m = Regex.Match(line, @"x (-?\d+)\.\.(-?\d+) y (-?\d+)\.\.(-?\d+)");
		return new Vector2((float.Parse(m.Groups[1].Value) + float.Parse(m.Groups[2].Value)) / 2, (float.Parse(m.Groups[3].Value) + float.Parse(m.Groups[4].Value)) / 2);
	}

	protected void ClickSprite(string text)
	{
		Vector2 at = Centre(SpriteLine(text));
		EngineHost.SetMouse(at.x, at.y);
		Frames(2);
		EngineHost.SetButton("mouse0", true);
		Frames(1);
		EngineHost.SetButton("mouse0", false);
		Frames(1);
	}

	protected void Hover(EngineHost.Control control)
	{
		EngineHost.SetMouse(control.Area.center.x, control.Area.center.y);
		Frames(3);
	}

	/// <summary>A saved campaign that has beaten these levels.</summary>
	protected static void Beaten(params string[] levels)
	{
		Campaign.LoadFromPrefs();
		Campaign.Instance.unlocked.AddRange(levels);
		Campaign.Instance.AddUpgrade("gatheringstorm", new Upgrade { type = UpgradeType.Gun, gun = Guns.Type.Cannon, count = 1 });
		Campaign.Instance.SaveToPrefs();
	}

	protected void ToMap()
	{
		ClickSprite("Campaign");
		Seconds(2.5f);
		Assert.Contains("Select a route", Shown());
	}


	/// <summary>On to the first route's mission, past its splash and the controls tutorial; a player
	/// who has turned tips off finds the mission paused instead and clicks to play.</summary>
	protected void ToMission(bool tips = false)
	{
		PlayerPrefs.SetInt("HelpShowTips", tips ? 1 : 0);
		ToMenu();
		ToMap();
		Press("clearskies route");
		Seconds(3f);
		Press("[label]");
		Seconds(1f);
		Assert.Equal("clearskies", Application.loadedLevelName);
		Press(tips ? "[ScoreTextWhite]" : "[label]");
		Frames(1);
	}

	protected static Transform[] Planes(string fleet)
	{
		return EngineHost.SceneObjects().Where(g => g.activeInHierarchy && g.name.StartsWith(fleet + "_")).Select(g => g.transform).ToArray();
	}

	/// <summary>Shots of 10 from the bow gun, each fired from just behind the plane in its line.</summary>
	protected void Shoot(Transform plane, int shots)
	{
		SpawnPoint gun = GameObject.Find("Bow_Gatling").GetComponentInChildren(typeof(SpawnPoint)) as SpawnPoint;
		for (int i = 0; i < shots; i++)
		{
			gun.transform.position = plane.position - gun.transform.forward * 2f;
			gun.Spawn();
			Frames(2);
		}
	}

	protected static List<Vector3> Waypoints(WaypointSeeker seeker)
	{
		return (List<Vector3>)typeof(WaypointSeeker).GetField("waypoints", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(seeker);
	}

	/// <summary>Holds an axis for a while, then lets go.</summary>
	protected void Walk(string axis, float value, float seconds)
	{
		EngineHost.SetAxis(axis, value);
		Seconds(seconds);
		EngineHost.SetAxis(axis, 0f);
		Frames(2);
	}

	/// <summary>One press of a button.</summary>
	protected void Use(string button)
	{
		EngineHost.SetButton(button, true);
		Frames(1);
		EngineHost.SetButton(button, false);
		Frames(1);
	}

	/// <summary>A sideways press, which takes a seated player off the gun.</summary>
	protected void StepOffTheGun()
	{
		EngineHost.SetAxis("Horizontal", 1f);
		Use("Horizontal");
		EngineHost.SetAxis("Horizontal", 0f);
	}
}
