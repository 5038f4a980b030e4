using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MuseBase;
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
		if (server != null) server.Stop();
		SteamFacade.Instance.ShutDown();
		unsetenv("STEAM_USER_FILE");
		File.Delete(userFile);
		File.Delete(userFile + ".stats");
		base.Dispose();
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

}
