/*
 * Drives the menu scene as a player would and reads the result from EngineHost's controls and
 * sprite lines: the main menu and sign-in, the campaign map, the gun customizer, a level's splash,
 * save slots, options, credits, quit, upgrade and the version check. Controls are found by their
 * text or, through Number and ToggleAfter, by their index in GuiControls, which depends on the
 * order they are drawn. The options test restarts the menu by setting Menu's private static
 * initialAwake back to true through reflection.
 */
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

/// <summary>The menu scene, reached from the start as a player reaches it, with the services
/// stand-in running.</summary>
public class MenuTests : PlayerTest
{
	[Fact]
	public void MainMenuShowsItsEntriesAndSignsIn()
	{
		ToMenu();
		// Every live entry is fully opaque; the locked level is half transparent and tinted grey.
		foreach (string entry in new[] { "Campaign", "Multiplayer", "Options", "Credits", "Upgrade", "Quit" })
			Assert.Contains("alpha 1.00", SpriteLine(entry));
		Assert.Contains("alpha 0.50 tint 0.60,0.60,0.60", SpriteLine("Into the Breach"));
		Assert.Contains("build 12", Shown());

		// Hovering tints the entry, and moving the mouse off it removes the tint, each after half
		// a second.
		Vector2 campaign = Centre(SpriteLine("Campaign"));
		EngineHost.SetMouse(campaign.x, campaign.y);
		Seconds(0.5f);
		Assert.Contains("tint 0.98,0.33,0.40", SpriteLine("Campaign"));
		EngineHost.SetMouse(500, 700);
		Seconds(0.5f);
		Assert.DoesNotContain("tint", SpriteLine("Campaign"));

		// The first press opens the name field and the second submits it; one frame later the user
		// is signed in.
		Press("Sign in");
		EngineHost.Type("pilot");
		Press("Sign in");
		Frames(1);
		Assert.Equal("pilot", MuseGames.User.Name);
		Assert.Contains("OnLoginSuccess", log);
		Assert.DoesNotContain("Sign in", Shown());
		Assert.False(IcarusLevel.IsFullVersion);
		// A signed-in free player still has the last level locked.
		Assert.False(IcarusLevel.Get("thebreach").IsUnlocked);
	}

	[Fact]
	public void CampaignOpensTheMapOfTheReachableLevels()
	{
		// Beaten records the levels before the menu loads, so the map reflects them.
		Beaten("clearskies", "gatheringstorm", "sunrise");
		ToMenu();
		ToMap();
		string[] buttons = EngineHost.GuiControls.Where(c => c.Kind == "button").Select(c => c.Text).ToArray();
		foreach (string reachable in new[] { "clearskies", "gatheringstorm", "sunrise" })
			Assert.Contains(reachable + " route", buttons);
		// The fork's other branch is hidden once one branch has been taken.
		Assert.DoesNotContain("nightbattle route", buttons);
		Assert.DoesNotContain("thebreach route", buttons);
		// First throws when no half-transparent duststorm label exists, which fails the test; the
		// route shows as a label, not as a button.
		EngineHost.Control locked = EngineHost.GuiControls.First(c => c.Kind == "label" && c.Text == "duststorm route" && c.Alpha == 0.5f);
		Assert.Contains(Strings.fullVersion, Shown());
		Assert.DoesNotContain("duststorm route", buttons);

		Hover(EngineHost.GuiControls.First(c => c.Kind == "button" && c.Text == "sunrise route"));
		Assert.Contains("Sunrise (Medium)", Shown());
	}

	[Fact]
	public void ACustomizerLevelLetsThePlayerPickGunsFirst()
	{
		Beaten("clearskies", "gatheringstorm");
		ToMenu();
		ToMap();
		Press("sunrise route");
		Seconds(1f);
		Assert.Contains(Strings.equipYourShip, Shown());
		Assert.Contains("Port: Gatling", Shown());
		Assert.Contains("Cannon x1", Shown());
		// Picking Cannon for Port changes that slot's label, and Aft stays without a cannon.
		Press("Port: Cannon");
		Assert.Contains("Port: Cannon", Shown());
		Assert.DoesNotContain("Aft: Cannon", Shown());

		Press(Strings.backToMap);
		Seconds(1.5f);
		Assert.Contains("Select a route", Shown());
		Press("sunrise route");
		Seconds(1f);
		Press(Strings.startLevel);
		Seconds(3f);
		Assert.Contains(Strings.clickToContinue, Shown());
		Press("[label]");
		Seconds(1f);
		Assert.Equal("sunrise", Application.loadedLevelName);
		// Reading the prefs back shows that the Port pick was saved with the campaign.
		Campaign.LoadFromPrefs();
		Assert.Equal(Guns.Type.Cannon, Campaign.Instance.GetGuns("sunrise")[Guns.Location.Port]);
	}

	[Fact]
	public void AnotherLevelShowsItsSplashThenLoads()
	{
		ToMenu();
		ToMap();
		// The level is still streaming in, as in the web player.
		EngineHost.StreamSeconds = 2f;
		Press("clearskies route");
		Seconds(1f);
		Assert.Contains("clearskies splash", Shown());
		Assert.Contains(Shown(), t => Regex.IsMatch(t, "^" + Strings.downloading + "Clear Skies': \\d+%$"));
		Seconds(8f);
		Assert.Contains(Strings.clickToContinue, Shown());
		Press("[label]");
		Seconds(1f);
		Assert.Equal("clearskies", Application.loadedLevelName);
		Assert.True(Menu.InCampaign);
	}

	[Fact]
	public void SaveSlotsAreAddedSwitchedAndDeleted()
	{
		ToMenu();
		ToMap();
		Press(Strings.addACampaign);
		// Adding a campaign makes slot 1 and switches to it; the button titled with 1 selects slot
		// 0, so titles count from one.
		Assert.Equal(new[] { 0, 1 }, Campaign.CampaignList);
		Assert.Equal(1, Campaign.SaveSlot);
		Press(Strings.campaignTitle + "1");
		Assert.Equal(0, Campaign.SaveSlot);

		Press("X");
		Frames(1);
		Assert.Contains(Strings.areYouSureYouWantToDelete, Shown());
		Press(Strings.cancel);
		Frames(1);
		Assert.Equal(2, Campaign.CampaignList.Count);
		Assert.DoesNotContain(Strings.areYouSureYouWantToDelete, Shown());
		Press("X");
		Frames(1);
		// Deleting the current slot 0 leaves slot 1 and selects it; with one slot left, no delete
		// button is drawn.
		Press(Strings.delete);
		Assert.Equal(new[] { 1 }, Campaign.CampaignList);
		Assert.Equal(1, Campaign.SaveSlot);
		Frames(1);
		Assert.DoesNotContain("X", Shown());
	}

	int Number(Func<EngineHost.Control, bool> which)
	{
		// Returns the index of the first matching control and throws when none matches, so a
		// changed label fails the test at once.
		for (int i = 0; i < EngineHost.GuiControls.Count; i++) if (which(EngineHost.GuiControls[i])) return i;
		throw new InvalidOperationException("no such control");
	}

	/// <summary>The control drawn after the label with this text.</summary>
	int ToggleAfter(string label) { return Number(c => c.Text == label) + 1; }

	[Fact]
	public void OptionsChangeSaveCancelAndComeBack()
	{
		ToMenu();
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		ClickSprite("Options");
		Frames(2);
		Assert.False(Control(Strings.apply).Enabled);
		Assert.False(Control(Strings.save).Enabled);

		// The volume slider previews at once: music volume follows it before Apply, and Cancel
		// puts it back to 1.
		EngineHost.Slide(0.25f, Number(c => c.Kind == "slider"));
		Frames(2);
		Assert.True(Control(Strings.apply).Enabled);
		Assert.Equal(0.25f, MusicManager.Instance.volume);
		Press(Strings.cancel);
		Frames(1);
		Assert.Equal(1f, MusicManager.Instance.volume);
		Assert.Contains("This is not the future", Shown());

		ClickSprite("Options");
		Frames(2);
		Assert.False(Control(Strings.save).Enabled);
		Assert.True(EngineHost.Press(ToggleAfter(Strings.showPopupTips)));
		Frames(2);
		Assert.True(Control(Strings.save).Enabled);
		EngineHost.Slide(0.5f, ToggleAfter(Strings.masterVolume));
		Frames(1);
		Press("Med");
		Assert.True(EngineHost.Press(ToggleAfter(Strings.fullscreen)));
		Frames(1);
		Press(Strings.apply);
		Assert.True(Screen.fullScreen);
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Assert.Equal(0.5f, AudioListener.volume);

		Press(Strings.backToMainMenu);
		Frames(1);
		// Leaving with unsaved changes asks first; Yes saves them, so the tips pref is stored as
		// 0.
		Assert.Contains(Strings.applyUnsavedChanges, Shown());
		Press(Strings.yes);
		Assert.Equal(0, PlayerPrefs.GetInt("HelpShowTips", 1));

		// A restart: the menu loads its saved options.
		Screen.fullScreen = false;
		AudioListener.volume = 1f;
		QualitySettings.currentLevel = QualityLevel.Fantastic;
		typeof(Menu).GetField("initialAwake", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		ToMenu();
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Assert.True(Screen.fullScreen);
		ClickSprite("Options");
		Frames(2);
		// toggle [ ] is an unchecked toggle, which shows the tips setting was saved off.
		Assert.Equal("toggle [ ]", EngineHost.GuiControls[ToggleAfter(Strings.showPopupTips)].Kind);
	}

	[Fact]
	public void CreditsQuitAndUpgrade()
	{
		ToMenu();
		ClickSprite("Credits");
		Frames(1);
		Assert.Contains("credits (placeholder)", Shown());
		Press("[label]");
		Frames(1);
		Assert.DoesNotContain("credits (placeholder)", Shown());

		ClickSprite("Upgrade");
		Frames(2);
		// Upgrade logs the store URL it opens, with item=0.
		Assert.Contains("Open URL: " + MuseConfig.StoreUrl + "?item=0", log);

		ClickSprite("Quit");
		Frames(1);
		Assert.Contains(Strings.areYouSureYouWantToQuit, Shown());
		// Keep playing closes the prompt without a quit; Quit then sets QuitRequested.
		Press(Strings.keepPlaying);
		Seconds(0.5f);
		Assert.False(EngineHost.QuitRequested);
		Assert.DoesNotContain(Strings.areYouSureYouWantToQuit, Shown());
		ClickSprite("Quit");
		Frames(1);
		Press(Strings.quit);
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void AnOlderVersionIsAskedToDownload()
	{
		// A service version of 13 against build 12 brings up the download prompt and dims
		// Multiplayer.
		ToMenu(serviceVersion: 13);
		Assert.Contains(Strings.aNewVersionIsAvailable, Shown());
		Assert.Contains("alpha 0.50", SpriteLine("Multiplayer"));
		Press(Strings.download);
		Assert.Contains("Open URL: " + MuseConfig.StoreUrl, log);
	}
}
