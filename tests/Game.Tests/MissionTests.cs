using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A mission, reached as a player reaches it: the map, the first route, its splash, and the
/// controls tutorial that the first level opens with.</summary>
public class MissionTests : PlayerTest
{
	[Fact]
	public void TheMissionStartsWhenTheShipHasLoaded()
	{
		ToMission(true);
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
		Fly(119f);
		Assert.False(MissionManager.Instance.MissionComplete);
		// Half the cargo is left: the record of 60 stays.
		CargoBay cargo = ShipManager.Instance.cargo;
		cargo.startLosingAt = 0f;
		cargo.currentCargo = cargo.maxCargo / 2;
		Seconds(2f);
		Assert.True(MissionManager.Instance.MissionComplete);
		Assert.Equal(3000f, MissionManager.Instance.distanceTraveled);
		Assert.Equal(60, Campaign.Instance.cargoPercent["clearskies"]);
		Assert.Contains("Next level", Shown());

		// The fleets fly off: their leaders turn for a point far away.
		Strafer rig = GameObject.Find("fleetDusters").GetComponent<Strafer>();
		Vector3 far = Waypoints(rig).Single();
		Seconds(30f);
		Assert.True(Vector3.Dot(rig.transform.forward, (far - rig.transform.position).normalized) > 0.9f);
	}

	[Fact]
	public void KillsAreTalliedScoredAndCounted()
	{
		ToMission();
		Seconds(6f);
		Transform duster = Planes("Dusters")[0];
		// Four shots of 10 on a plane of 30: the drain of three leaves a sliver of life.
		Shoot(duster, 4);
		Seconds(1f);
		Assert.Equal(1, MissionManager.Instance.kills[EnemyConstants.Duster]);
		Assert.Equal(2, MissionManager.Instance.enemyList[EnemyConstants.Duster]);
		Assert.Equal(100, Scoring.GetKillScoreFor(EnemyConstants.Duster));

		Fly(120f);
		MissionManager mission = MissionManager.Instance;
		Assert.True(mission.MissionComplete);
		int time = Mathf.FloorToInt((mission.MaxTime - mission.missionTime) * Scoring.TimeMultiplier);
		CargoBay cargo = ShipManager.Instance.cargo;
		Assert.Equal(cargo.currentCargo + time + 100, Scoring.FinalScore);
		Assert.Equal(Mathf.FloorToInt(cargo.PercentCargo * 100), Campaign.Instance.cargoPercent["clearskies"]);
		Assert.Contains("stat plansKilled 1", File.ReadAllText(userFile + ".stats"));
	}
}
