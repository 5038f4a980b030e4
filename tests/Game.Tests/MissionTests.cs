using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A mission, reached as a player reaches it: the map, the first route, its splash, and the
/// controls tutorial that the first level opens with.</summary>
public class MissionTests : PlayerTest
{
	void ToMission()
	{
		ToMenu();
		ToMap();
		Press("clearskies route");
		Seconds(3f);
		Press("[label]");
		Seconds(1f);
		Assert.Equal("clearskies", Application.loadedLevelName);
		Press("[ScoreTextWhite]");
		Frames(1);
	}

	static Transform[] Planes(string fleet)
	{
		return EngineHost.SceneObjects().Where(g => g.activeInHierarchy && g.name.StartsWith(fleet + "_")).Select(g => g.transform).ToArray();
	}

	[Fact]
	public void TheMissionStartsWhenTheShipHasLoaded()
	{
		ToMission();
		MissionManager mission = MissionManager.Instance;
		Assert.True(mission.MissionStarted);
		Assert.Equal(4, Object.FindObjectsOfType(typeof(GunSeat)).Length);
		Assert.NotNull(GameObject.Find("fleetDusters"));
		Assert.Empty(Planes("Dusters"));
		Seconds(2f);
		Assert.InRange(mission.NextWaveIn, 2.9f, 3.1f);
		Assert.InRange(mission.distanceTraveled, 48f, 53f);

		Seconds(4f);
		Assert.Equal(new[] { "Dusters_1", "Dusters_2", "Dusters_3" }, Planes("Dusters").Select(p => p.name).OrderBy(n => n));
		Assert.InRange(mission.NextWaveIn, 38.9f, 39.1f);
		Assert.Empty(Planes("Gunships"));

		Seconds(40f);
		Assert.Equal(2, Planes("Gunships").Length);
		Assert.Empty(Planes("Aces"));
		Seconds(5f);
		Assert.Equal(2, Planes("Aces").Length);
		Assert.Equal(-1f, mission.NextWaveIn);
		Assert.InRange(mission.distanceTraveled, 25f * 51f - 5f, 25f * 51f + 5f);
	}

	[Fact]
	public void TheMissionEndsAtTheLevelsDistance()
	{
		Campaign.LoadFromPrefs();
		Campaign.Instance.cargoPercent["clearskies"] = 60;
		Campaign.Instance.SaveToPrefs();
		ToMission();
		CargoBay cargo = ShipManager.Instance.cargo;
		cargo.currentCargo = cargo.maxCargo * 876 / 1000;
		Seconds(119f);
		Assert.False(MissionManager.Instance.MissionComplete);
		Seconds(2f);
		Assert.True(MissionManager.Instance.MissionComplete);
		Assert.Equal(3000f, MissionManager.Instance.distanceTraveled);
		Assert.Equal(87, Campaign.Instance.cargoPercent["clearskies"]);
		Assert.Contains("Next level", Shown());

		Transform rig = GameObject.Find("fleetDusters").transform;
		Seconds(20f);
		Assert.True(rig.position.magnitude > 1000f);
		Assert.True(Planes("Dusters").All(p => p.position.magnitude > 600f));
	}

	[Fact]
	public void KillsAreTalliedScoredAndCounted()
	{
		ToMission();
		Seconds(6f);
		Transform duster = Planes("Dusters")[0];
		SpawnPoint gun = GameObject.Find("Bow_Gatling").GetComponentInChildren(typeof(SpawnPoint)) as SpawnPoint;
		// Four shots of 10 land on the plane of 30 (the drain of three leaves a sliver of life): the
		// gun fires from just behind it, in its line.
		for (int i = 0; i < 4; i++)
		{
			gun.transform.position = duster.position - gun.transform.forward * 2f;
			gun.Spawn();
			Frames(2);
		}
		Seconds(1f);
		Assert.False(duster.gameObject.activeInHierarchy);
		Assert.Equal(1, MissionManager.Instance.kills[EnemyConstants.Duster]);
		Assert.Equal(2, MissionManager.Instance.enemyList[EnemyConstants.Duster]);
		Assert.Equal(100, Scoring.GetKillScoreFor(EnemyConstants.Duster));

		Seconds(120f);
		MissionManager mission = MissionManager.Instance;
		Assert.True(mission.MissionComplete);
		int time = Mathf.FloorToInt((mission.MaxTime - mission.missionTime) * Scoring.TimeMultiplier);
		Assert.Equal(1000 + time + 100, Scoring.FinalScore);
		Assert.Contains("stat plansKilled 1", File.ReadAllText(userFile + ".stats"));
	}
}
