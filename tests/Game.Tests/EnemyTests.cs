/*
 * Runs the pirates through PlayerTest's scene helpers and checks how fleets spawn, grow and
 * replace losses, what waypoints each strafing pattern lays out, how a fleet's planes hold
 * formation and dodge, and when turret shots appear and vanish. The private WaypointSeeker fields
 * nextWaypoint and next are read or written by reflection, so renaming either makes these tests
 * throw instead of failing an assertion. FirstThought resets the engine and builds its own
 * two-object scene, so it needs no mission.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The pirates of a mission: fleets, their formations and strafing runs, flight, and the
/// planes' auto turrets.</summary>
public class EnemyTests : PlayerTest
{
	/// <summary>
	/// GetField returns null for a missing or renamed field, and the GetValue call on it then
	/// throws; the cast unboxes the stored Vector3.
	/// </summary>
	static Vector3 NextWaypoint(WaypointSeeker seeker)
	{
		return (Vector3)typeof(WaypointSeeker).GetField("nextWaypoint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(seeker);
	}

	[Fact]
	public void FleetsFillUpToTheirCountAndBudgetAndReplaceLossesAfterTheDelay()
	{
		ToMission();
		Seconds(6f);
		Transform[] dusters = Planes("Dusters");
		Assert.Equal(3, dusters.Length);
		// Raised before the kills so that the replacements checked below fall within the fleet's
		// limit.
		GameObject.Find("Dusters").GetComponent<EnemyFleet>().maxReinforcements = 4;
		Shoot(dusters[0], 4);
		Shoot(dusters[1], 4);
		// The wrecks spiral down and are gone in under five seconds.
		Seconds(5f);
		Assert.Single(Planes("Dusters"));
		// No loss is replaced 19 seconds after the shots, yet by 21 seconds one new plane,
		// Dusters_4, is in; sorting the names keeps the check free of the order Planes returns.
		Seconds(14f);
		Assert.Single(Planes("Dusters"));
		Seconds(2f);
		Assert.Equal(new[] { "Dusters_3", "Dusters_4" }, Planes("Dusters").Select(p => p.name).OrderBy(n => n));
	}

	[Fact]
	public void InfiniteFleetsGrow()
	{
		ToMenu();
		Frames(1);
		PlayerPrefs.SetInt("HelpShowTips", 0);
		EngineHost.LoadScene("sunrise2");
		Frames(3);
		Press("[label]");
		// Counts go 3 at 6 seconds, 4 at 26 and 5 at 46, one plane more every 20 seconds.
		Seconds(6f);
		Assert.Equal(3, Planes("Dusters").Length);
		Seconds(20f);
		Assert.Equal(4, Planes("Dusters").Length);
		Seconds(20f);
		Assert.Equal(5, Planes("Dusters").Length);
	}

	[Fact]
	public void TheSixStrafingPatterns()
	{
		Transform target = Make<Transform>(new Vector3(0, 0, 100));
		// pos is 50 above the target, and R and P are the pattern distances; e.g. the first
		// Triangular point is pos - 25F + 150Rt = (150, 50, 75).
		Vector3 pos = new Vector3(0, 50, 100), F = Vector3.forward, Rt = Vector3.right;
		float R = 200, P = 100;
		var expected = new Dictionary<StrafeMode, Vector3[]> {
			{ StrafeMode.Triangular, new[] { pos - 25 * F + 1.5f * P * Rt, pos + 150 * F, pos - 25 * F - 1.5f * P * Rt } },
			{ StrafeMode.Flank, new[] { pos - 0.6f * P * F - P * Rt, pos - 0.6f * P * F + P * Rt, pos - 0.75f * R * F } },
			{ StrafeMode.Circular, new[] { pos - P * F, pos - P * Rt, pos + P * F, pos + P * Rt } },
			{ StrafeMode.CounterCircular, new[] { pos - P * F, pos + P * Rt, pos + P * F, pos - P * Rt } },
			{ StrafeMode.Vertical, new[] { pos - 0.5f * P * F, pos - 0.5f * P * F + P * Vector3.up, pos - R * F } },
			// The strafer is on the left, so it takes the left lane and returns further left.
			{ StrafeMode.Line, new[] { pos - 25 * Rt - 150 * F, pos - 25 * Rt, pos - 25 * Rt + 150 * F, pos - 50 * Rt + 150 * F, pos - 50 * Rt - 150 * F } }
		};
		// One strafer serves every pattern, so SetBehaviour must replace the waypoint list, not
		// add to it, or the count check fails.
		Strafer strafer = Make<Strafer>(new Vector3(-10, 50, 0));
		foreach (var pattern in expected)
		{
			strafer.SetBehaviour(pattern.Key, target.transform);
			List<Vector3> points = Waypoints(strafer);
			Assert.Equal(pattern.Value.Length, points.Count);
			for (int i = 0; i < points.Count; i++)
				Assert.True((points[i] - pattern.Value[i]).magnitude < 0.01f, pattern.Key + " point " + i + ": " + points[i]);
		}
		strafer.OnMissionEnd();
		// After the mission ends, the single waypoint lies about 10000 from the origin.
		Assert.InRange(Waypoints(strafer).Single().magnitude, 9999f, 10001f);
	}

	[Fact]
	public void PlanesKeepFormationFollowTheLoopAndEvadeWhenHit()
	{
		ToMission();
		Seconds(6f);
		Strafer rig = GameObject.Find("fleetDusters").GetComponent<Strafer>();
		Formation formation = rig.GetComponent<Formation>();
		List<Vector3> loop = Waypoints(rig);
		Assert.Equal(3, loop.Count);
		var visited = new HashSet<int>();
		for (int i = 0; i < 1200; i++)
		{
			Frames(1);
			// IndexOf gives -1 for a waypoint outside the loop, which would put -1 into visited
			// and fail the set comparison.
			visited.Add(loop.IndexOf(NextWaypoint(rig)));
		}
		Assert.Equal(new[] { 0, 1, 2 }, visited.OrderBy(i => i));
		foreach (Transform plane in Planes("Dusters"))
		{
			int slot = System.Array.IndexOf(formation.members, plane.gameObject);
			// Slot points are local to the formation, so a plane's place is its slot point mapped
			// through the formation's transform.
			Vector3 place = formation.transform.TransformPoint(formation.points[slot]);
			Assert.True((plane.position - place).magnitude < 250f, plane.name + " is " + (plane.position - place).magnitude + " from its slot");
		}

		FormationFlyer hit = Planes("Dusters")[0].GetComponent<FormationFlyer>();
		Assert.Equal(WaypointSeeker.SeekerGoal.Seek, hit.goal);
		// One hit switches the plane to Evade at once, and within 1.3 seconds it is back to Seek.
		Shoot(hit.transform, 1);
		Assert.Equal(WaypointSeeker.SeekerGoal.Evade, hit.goal);
		Seconds(1.3f);
		Assert.Equal(WaypointSeeker.SeekerGoal.Seek, hit.goal);
	}

	[Fact]
	public void AutoTurretsFireBurstsAtTheShipUntilTheMissionEnds()
	{
		ToMission();
		Seconds(6f);
		RadarBlip[] blips = Planes("Dusters").Select(p => p.GetComponentInChildren(typeof(RadarBlip)) as RadarBlip).ToArray();
		bool blipped = false, fired = false;
		for (int i = 0; i < 60 * 40; i++)
		{
			Frames(1);
			// Both flags only ever turn true, so a blip or a shot on any single frame of the 2400
			// counts.
			blipped |= blips.Any(b => b.isActive);
			fired |= EngineHost.SceneObjects().Any(g => g.name.StartsWith("PirateDuster shot"));
		}
		Assert.True(blipped && fired);
		Assert.Contains(Target.AllTargets, t => t.side == Allegiance.Icarus && t.NormalizedLife < 1f);

		Fly(80f);
		Assert.True(MissionManager.Instance.MissionComplete);
		Seconds(4f);
		// Four seconds after completion, no shot from any of the three pirate types is left in the
		// scene.
		Assert.DoesNotContain(EngineHost.SceneObjects(), g => g.name.StartsWith("PirateDuster shot") || g.name.StartsWith("PirateAce shot") || g.name.StartsWith("PirateGunship shot"));
	}

	/// <summary>The direction the seeker wants after its first think: toward its waypoint, pushed
	/// away from a collider nearby, and pulled back when that collider is one of its group.</summary>
	static Vector3 FirstThought(string obstacleTag)
	{
		// Wipes whatever the test set up; the seeker sits at the origin with its own collider, the
		// other collider 40 to its right.
		EngineHost.Reset();
		WaypointSeeker seeker = Make<WaypointSeeker>(Vector3.zero, s => { s.tag = "Pirate"; s.gameObject.AddComponent<SphereCollider>(); });
		Make<SphereCollider>(new Vector3(40, 0, 0), c => c.tag = obstacleTag);
		EngineHost.Step(1);
		typeof(WaypointSeeker).GetField("nextWaypoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(seeker, new Vector3(0, 0, 1000));
		EngineHost.Seconds(0.1f);
		return (Vector3)typeof(WaypointSeeker).GetField("next", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(seeker);
	}

	[Fact]
	public void SeekersAvoidOthersAndKeepToTheirGroup()
	{
		// The second call resets the engine again, so the two scenes never share objects.
		Vector3 avoiding = FirstThought("Untagged"), grouping = FirstThought("Pirate");
		// Waypoint 0.5 ahead, a push of 0.25 away from the collider, nothing pulling back.
		Assert.True((avoiding - new Vector3(-0.25f, 0, 0.5f).normalized).magnitude < 0.05f, avoiding.ToString());
		// The group's pull of 0.25 cancels the push.
		Assert.True((grouping - Vector3.forward).magnitude < 0.05f, grouping.ToString());
	}
}
