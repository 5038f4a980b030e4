using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MuseBase;
using Services;
using UnityEngine;
using Xunit;

/// <summary>The level table, the campaign, the store and the upsell splash, with the services
/// stand-in running in the test where a job needs it.</summary>
public class ModelTests : EngineTest
{
	/// <summary>
	/// Null until StartService runs, so Dispose stops a server only in tests that started one.
	/// </summary>
	ServiceServer server;

	ServiceServer StartService(int version = 12)
	{
		server = new ServiceServer(MuseConfig.ServicePort, version);
		server.Start();
		return server;
	}

	public override void Dispose()
	{
		if (server != null) server.Stop();
		IcarusLevel.IsFullVersion = false;
		IcarusLevel.LevelsInit();
		base.Dispose();
	}

	/// <summary>From the upsell scene: the splash, Buy, then continue to the menu.</summary>
	static string BuyThenContinue()
	{
		Scenes.Register();
		// Capture returns the log written while the action runs; the online test looks for the
		// store's Open URL line in it.
		return Capture(() =>
		{
			EngineHost.LoadScene("upsell");
			EngineHost.Seconds(1.6f);
			string[] shown = EngineHost.GuiControls.Select(c => c.Text).ToArray();
			Assert.Contains("[BuyButton]", shown);
			Assert.Contains("> or continue to the lite version <", shown);
			Assert.True(EngineHost.Press("BuyButton"));
			EngineHost.Step(2);
			// Buy opens the store but leaves the scene on upsell, so continue is still there to
			// press.
			Assert.Equal("upsell", Application.loadedLevelName);
			Assert.True(EngineHost.Press("continue"));
			EngineHost.Step(3);
			Assert.Equal("menu", Application.loadedLevelName);
		});
	}

	[Fact]
	public void UpsellOffersTheStoreThenGoesOnToTheMenu()
	{
		StartService();
		string log = BuyThenContinue();
		Assert.Contains("Open URL: " + MuseConfig.StoreUrl, log);
		Assert.False(MuseConfig.Offline);
	}

	[Fact]
	public void UpsellWithoutTheServiceStillReachesTheMenu()
	{
		// No StartService here, so the game finds no service and marks itself offline yet still
		// reaches the menu.
		BuyThenContinue();
		Assert.True(MuseConfig.Offline);
	}

	[Fact]
	public void TheLevelTableOpensTheDemoAndOnlyPaidSets()
	{
		Strings.Put("clearSkies", "Clear Skies");
		IcarusLevel.LevelsInit();
		IcarusLevel[] all = IcarusLevel.AllLevels();
		// Counts one level for each line of levels.json that starts with a brace.
		Assert.Equal(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "levels.json")).Count(l => l.StartsWith("{")), all.Length);
		Assert.Equal("clearskies", all[0].sceneName);
		Assert.Equal("Clear Skies", all[0].levelName);
		Assert.Equal(new[] { "sunrise", "nightbattle" }, IcarusLevel.Get("gatheringstorm").leads);
		Assert.Null(IcarusLevel.Get("thebreach").leads);
		Assert.Contains(all, l => l.scoringMode == ScoringMode.Survival);
		// The constructor builds a separate object from the one in the table, with Medium as its
		// difficulty.
		Assert.NotSame(IcarusLevel.Get("sunrise"), new IcarusLevel("sunrise"));
		Assert.Equal(Difficulty.Medium, new IcarusLevel("sunrise").difficulty);

		IcarusLevel.UnlockSet(new ModularLevelSet { setId = "demo" });
		Assert.True(IcarusLevel.Get("clearskies").IsUnlocked);
		Assert.False(IcarusLevel.Get("thebreach").IsUnlocked);

		ModularLevelSet full = new ModularLevelSet { setId = "full", itemId = 7 };
		// Without the service the purchase check unlocks nothing, even for a set that has an item
		// id.
		IcarusLevel.PurchaseTest(new[] { full });
		Assert.False(IcarusLevel.Get("thebreach").IsUnlocked);

		StartService();
		MuseGames.UserInfo user = MuseGames.Login("pilot");
		Assert.Equal(user.Id, MuseGames.Login("pilot").Id);
		IcarusLevel.PurchaseTest(new[] { full });
		Assert.False(full.unlocked);
		Assert.False(IcarusLevel.IsFullVersion);
		Assert.False(MuseGames.Game.FullVersionPurchased);

		// Item 7 matches full.itemId, so this payment is what unlocks the set and thebreach.
		server.MarkPaid(user.Id, 7);
		IcarusLevel.PurchaseTest(new[] { full });
		Assert.True(full.unlocked);
		Assert.True(IcarusLevel.Get("thebreach").IsUnlocked);
		Assert.False(IcarusLevel.IsFullVersion);

		// The full-version item sets FullVersionPurchased at once, and PurchaseTest with no sets
		// at all still turns on IsFullVersion.
		server.MarkPaid(user.Id, ItemsManager.FullVersion);
		Assert.True(MuseGames.Game.FullVersionPurchased);
		IcarusLevel.PurchaseTest(new ModularLevelSet[0]);
		Assert.True(IcarusLevel.IsFullVersion);
	}

	[Fact]
	public void CampaignSlotsSurviveARestartAndCountTheirUpgrades()
	{
		Campaign.LoadFromPrefs();
		Assert.Equal(new[] { 0 }, Campaign.CampaignList);
		Campaign.Instance.unlocked.Add("clearskies");
		Campaign.Instance.AddUpgrade("clearskies", new Upgrade { type = UpgradeType.Gun, gun = Guns.Type.Cannon, count = 2 });
		Campaign.Instance.GetGuns("sunrise")[Guns.Location.Port] = Guns.Type.Cannon;
		Campaign.Instance.cargoPercent["clearskies"] = 80;
		Campaign.Instance.SaveToPrefs();

		Campaign.AddCampaign();
		Campaign.AddCampaign();
		Campaign.AddCampaign();
		Assert.Equal(new[] { 0, 1, 2 }, Campaign.CampaignList);
		// The last added slot becomes the current one and starts with nothing unlocked.
		Assert.Equal(2, Campaign.SaveSlot);
		Assert.Empty(Campaign.Instance.unlocked);

		// A restart: the prefs are read again from their file.
		string folder = EngineHost.PrefsFolder;
		EngineHost.PrefsFolder = folder + "-elsewhere";
		PlayerPrefs.HasKey("x");
		EngineHost.PrefsFolder = folder;
		// Clearing the instance and picking slot 0 makes LoadFromPrefs read the first campaign
		// back from the prefs.
		Campaign.Instance = null;
		Campaign.SaveSlot = 0;
		Campaign.LoadFromPrefs();
		Campaign c = Campaign.Instance;
		Assert.Equal(new[] { "clearskies" }, c.unlocked);
		Assert.Equal(80, c.cargoPercent["clearskies"]);
		Assert.Equal(Guns.Type.Cannon, c.GetGuns("sunrise")[Guns.Location.Port]);
		// Aft was never set, so it falls back to the standard gun.
		Assert.Equal(Campaign.StandardGun, c.GetGuns("sunrise")[Guns.Location.Aft]);
		// The two cannons come from the upgrade stored on clearskies.
		Assert.Equal(2, c.gunInventory[Guns.Type.Cannon]);

		c.AddUpgrade("sunrise", new Upgrade { type = UpgradeType.Armor, count = 1 });
		c.unlocked.Add("gatheringstorm");
		c.unlocked.Add("nightbattle");
		Assert.Equal(new List<string> { "clearskies", "gatheringstorm", "nightbattle", "acidrain" }, c.BuildPath("acidrain"));
		Assert.Equal(new List<string> { "clearskies", "gatheringstorm", "sunrise" }, c.BuildPath("sunrise"));
		// The path to acidrain leaves out sunrise, so its armor upgrade is not counted (armor 0),
		// while clearskies still gives 2 cannons; with no path argument the sunrise armor counts
		// and armor becomes 1.
		c.CalculateUpgrades(c.BuildPath("acidrain"));
		Assert.Equal(0, c.armor);
		Assert.Equal(2, c.gunInventory[Guns.Type.Cannon]);
		c.CalculateUpgrades();
		Assert.Equal(1, c.armor);

		Campaign.DeleteCampaign(1);
		Assert.Equal(new[] { 0, 2 }, Campaign.CampaignList);
		Campaign.SaveSlot = 2;
		// Deleting the current slot moves SaveSlot back to 0 and loads that campaign.
		Campaign.DeleteCampaign(2);
		Assert.Equal(0, Campaign.SaveSlot);
		Assert.Equal(new[] { "clearskies" }, Campaign.Instance.unlocked);
		// Deleting the only slot left still leaves slot 0 in the list.
		Campaign.DeleteCampaign(0);
		Assert.Equal(new[] { 0 }, Campaign.CampaignList);
	}
}
