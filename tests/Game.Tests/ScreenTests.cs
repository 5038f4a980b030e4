using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What a player sees in a mission: the sprite HUD, tutorials and tips,
/// and the end of the mission.</summary>
public class ScreenTests : PlayerTest
{
	[Fact]
	public void TheSpriteHudFollowsTheShip()
	{
		ToMission();
		int critical = Sprites().Count(l => l.StartsWith("text \"" + Strings.critical + "\""));
		Assert.Equal(0, critical);
		// A part brought under a fifth of its life shows "critical" on its dial; its alert and
		// label come up below a quarter.
		GameObject.Find("engine_left_hitbox").GetComponent<Target>().ApplyDamage(170f, 0f);
		Seconds(2f);
		Assert.Single(Sprites(), l => l.StartsWith("text \"" + Strings.critical + "\""));
		Assert.Equal(2, Sprites().Count(l => l.StartsWith("text \"" + Strings.rLEngine + "\"")));

		// The layout follows the screen.
		string cargo = Sprites().First(l => l.StartsWith("text \"" + Strings.rZeppelin + "\""));
		EngineHost.SetScreen(1280, 800);
		Frames(2);
		Assert.NotEqual(cargo, Sprites().First(l => l.StartsWith("text \"" + Strings.rZeppelin + "\"")));
		EngineHost.SetScreen(1024, 768);
	}

	[Fact]
	public void TutorialsAndTipsComeOnceEach()
	{
		ToMission(true);
		Seconds(1f);
		Assert.Contains(Sprites(), l => l.Contains("Welcome aboard"));
		Assert.Contains("controlsTutorial", Campaign.Instance.tipsViewed);

		// The first time at a gun: the two pages of the gun tutorial, over the game, and the tip.
		Walk("Vertical", 1f, 2.3f);
		Use("Use");
		Seconds(0.5f);
		Assert.Contains("gun tutorial 1 (placeholder)", Shown());
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("gatling", Campaign.Instance.tipsViewed);
		Press("[ScoreTextWhite]");
		Frames(1);
		Assert.Contains("gun tutorial 2 (placeholder)", Shown());
		Press("[ScoreTextWhite]");
		Frames(2);
		Assert.DoesNotContain("gun tutorial 2 (placeholder)", Shown());
		Assert.Contains("gunTutorial", Campaign.Instance.tipsViewed);

		// A part at half its life: the repair tutorial and the part's tip, once.
		Target rigging = GameObject.Find("rigging_hitbox").GetComponent<Target>();
		rigging.ApplyDamage(110f, 0f);
		Seconds(2f);
		Assert.Contains("repair tutorial 1 (placeholder)", Shown());
		Assert.Contains("repairTutorial", Campaign.Instance.tipsViewed);
		Assert.Contains("RepairRigging", Campaign.Instance.tipsViewed);
	}

	[Fact]
	public void TheEndOfAWonMissionLeadsOnAlongTheRoute()
	{
		ToMission();
		Fly(119f);
		CargoBay cargo = ShipManager.Instance.cargo;
		// No hit loses more cargo from here.
		cargo.startLosingAt = 0f;
		cargo.currentCargo = cargo.maxCargo * 6 / 10;
		Seconds(2f);
		Assert.Contains(Strings.youSurvived, Shown());
		Assert.Contains("60%", Shown());
		// Over 40 % of the cargo: the first tier's upgrade is chosen, the second is out of reach.
		EngineHost.Control first = EngineHost.GuiControls.First(c => c.Text == "Super Gatling x1" && c.Kind.StartsWith("toggle"));
		Assert.Equal("toggle [x]", first.Kind);
		Assert.False(EngineHost.GuiControls.First(c => c.Text == "Armor" && c.Kind.StartsWith("toggle")).Enabled);
		Assert.Contains(Scoring.FinalScore.ToString(), Shown());

		Press("Next level");
		Frames(3);
		Assert.Equal("menu", Application.loadedLevelName);
		Campaign.LoadFromPrefs();
		Assert.Contains("clearskies", Campaign.Instance.unlocked);
		Assert.Equal(60, Campaign.Instance.cargoPercent["clearskies"]);
		Assert.Contains(Campaign.Instance.upgrades.Values, u => u.gun == Guns.Type.SuperGatling && u.name == "clearskies");
		Seconds(3f);
		Assert.True(EngineHost.Press("gatheringstorm route"));
	}
}
