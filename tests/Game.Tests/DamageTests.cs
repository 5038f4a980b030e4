using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Hits, health and death, cargo loss and repairs in a mission.</summary>
public class DamageTests : PlayerTest
{
	/// <summary>
	/// Finds a hitbox by its object name. The tests expect each name used here to belong to exactly
	/// one part.
	/// </summary>
	static Target Part(string name) { return GameObject.Find(name).GetComponent<Target>(); }

	/// <summary>A shot from the gun on this plane, fired from just in front of the part.</summary>
	void PirateShot(Transform plane, Target part)
	{
		SpawnPoint gun = plane.GetComponentInChildren(typeof(SpawnPoint)) as SpawnPoint;
		// Setting the gun 2 units back along its own forward puts the part straight in its line of
		// fire, wherever the plane is flying. The gun is the first SpawnPoint under the plane.
		gun.transform.position = part.transform.position - gun.transform.forward * 2f;
		gun.Spawn();
		// Two frames let the shot spawn and hit before the caller reads the part's life.
		Frames(2);
	}

	[Fact]
	public void PirateShotsWearShipPartsDownAtTheDrainRate()
	{
		ToMission();
		Seconds(6f);
		Transform duster = Planes("Dusters")[0];
		Target rigging = Part("rigging_hitbox");
		Frames(1);
		float before = rigging.life;
		PirateShot(duster, rigging);
		// Just after the hit, some of its 2 damage may still be held as unappliedDamage. The
		// pending amount and the life already lost must add up to 2.
		Assert.Equal(2f, rigging.unappliedDamage + (before - rigging.life), 3);
		// The pirate shot is gone once it has hit.
		Assert.DoesNotContain(EngineHost.SceneObjects(), g => g.name.StartsWith("PirateDuster shot"));
		Seconds(0.1f);
		// After 0.1 s the whole 2 has come off life.
		Assert.Equal(before - 2f, rigging.life, 3);

		// The ship's own guns do it no harm.
		SpawnPoint bow = GameObject.Find("Bow_Gatling").GetComponentInChildren(typeof(SpawnPoint)) as SpawnPoint;
		bow.transform.position = rigging.transform.position - bow.transform.forward * 2f;
		bow.Spawn();
		Seconds(0.2f);
		// The bow gun's shot, fired at the rigging the same way, leaves its life at before − 2.
		Assert.Equal(before - 2f, rigging.life, 3);

		// Life stops at zero.
		rigging.ApplyDamage(1000f, 0f);
		Seconds(12f);
		// After 1000 damage and 12 s of draining, life ends at exactly 0 rather than below it.
		Assert.Equal(0f, rigging.life);
	}

	[Fact]
	public void APlaneShotDownDiesOnceAndIsCredited()
	{
		ToMission();
		Seconds(6f);
		Transform duster = Planes("Dusters")[0];
		Shoot(duster, 4);
		Seconds(0.2f);
		Assert.True(duster.GetComponent<DeathSpiral>().dying);
		Assert.Contains(EngineHost.SceneObjects(), g => g.name == "explosion(Clone)");
		Assert.Contains(EngineHost.SceneObjects(), g => g.name == duster.name + " smoke");
		Assert.Equal(1, IcarusPlayerObject.LocalPlayer.GetKills(EnemyConstants.Duster));
		// Shooting the dying plane again must not credit a second kill, so the mission's count
		// stays at 1.
		Shoot(duster, 4);
		Assert.Equal(1, MissionManager.Instance.kills[EnemyConstants.Duster]);
		Seconds(5f);
		// Five seconds later the plane object is destroyed, so it tests false.
		Assert.False(duster);
	}

	[Fact]
	public void WithoutAMissionAPirateIsHitToo()
	{
		MissionManager.Instance = null;
		// The pirate's trigger sphere and the damage source's sphere share a point. The source's
		// Rigidbody makes it a moving body, so the physics step reports the pair.
		Target pirate = Make<Target>(Vector3.zero, t => { t.side = Allegiance.Pirate; t.gameObject.AddComponent<SphereCollider>().isTrigger = true; });
		Make<DamageSource>(Vector3.zero, d => { d.gameObject.AddComponent<SphereCollider>(); d.gameObject.AddComponent<Rigidbody>(); });
		Seconds(1f);
		Assert.Equal(90f, pirate.life, 3);
	}

	[Fact]
	public void HitsOnADamagedShipLoseCargo()
	{
		ToMission();
		Seconds(6f);
		Transform duster = Planes("Dusters")[0];
		Target hull = Part("hull_hitbox");
		CargoBay cargo = ShipManager.Instance.cargo;
		hull.life = 0.4f * hull.MaxLife;
		int full = cargo.currentCargo;
		// Cargo loss is counted in whole units, so the 26.25 in the note below takes 26 from the
		// cargo.
		PirateShot(duster, hull);
		// Life 0.4 against 0.8: 15 x (0.75 + 0.25 x 0.5) x 2 damage = 26.25.
		Assert.Equal(full - 26, cargo.currentCargo);

		MissionManager.Instance.EndMission();
		PirateShot(duster, hull);
		// Once the mission has ended, the same shot takes no cargo.
		Assert.Equal(full - 26, cargo.currentCargo);
	}

	[Fact]
	public void APlayerRepairsAPartAtItsPoint()
	{
		ToMission();
		Target rigging = Part("rigging_hitbox");
		rigging.ApplyDamage(100f, 0f);
		Seconds(2f);
		// The rigging's point is 3 to starboard and 4 ahead of the player; the walk is 4 a second.
		Walk("Horizontal", 1f, 0.75f);
		// 1 s at 4 a second is the 4 units ahead.
		Walk("Vertical", 1f, 1f);
		int shown = Sprites().Length;
		// Fire1 stays held from here to the end of the test.
		EngineHost.SetButton("Fire1", true);
		Seconds(5f);
		RepairPoint point = RepairPoint.Manned;
		Assert.Equal("Rigging", point.name);
		// About 6 s of repair remain after the first 5 s.
		Assert.InRange(point.TimeToRepair, 5.8f, 6.2f);
		// The repair meter: its frame, bar, label and four pointers.
		Assert.True(Sprites().Length >= shown + 7);
		// Steps one frame at a time until the rigging is full. The 400-frame cap keeps the loop
		// bounded.
		for (int i = 0; i < 400 && rigging.life < rigging.MaxLife; i++)
			Frames(1);
		Assert.Equal(rigging.MaxLife, rigging.life);
		Assert.True(RepairPoint.AnyRepairPointUsed);
		Assert.Null(RepairPoint.Manned);
		// Roughly the 5 s already held plus the 6 s that were left.
		Assert.InRange(IcarusPlayerObject.LocalPlayer.myRepairTime, 10.9f, 11.2f);

		// Walking off stops a repair.
		rigging.ApplyDamage(100f, 0f);
		Seconds(2f);
		Seconds(1f);
		// The player is still on the point with Fire1 held, so after the new damage the point is
		// manned again.
		Assert.NotNull(RepairPoint.Manned);
		EngineHost.SetAxis("Vertical", -1f);
		// Walking back for 1 s at 4 a second takes the player 4 units off the point.
		Seconds(1f);
		Assert.Null(RepairPoint.Manned);
		Assert.True(rigging.life < rigging.MaxLife);
	}

	[Fact]
	public void AGunnerRepairsNothingFromAnySeat()
	{
		ToMission();
		foreach (RepairPoint point in ShipManager.Instance.repairPoints)
			point.repairTarget.ApplyDamage(50f, 0f);
		Transform player = IcarusPlayerObject.LocalPlayer.transform;
		foreach (GunSeat seat in Object.FindObjectsOfType(typeof(GunSeat)))
		{
			player.position = seat.transform.position;
			Frames(2);
			Use("Use");
			// The player sits at each seat in turn, and each seat must then report InUse.
			Assert.True(seat.InUse, seat.name);
			EngineHost.SetButton("Fire1", true);
			Seconds(1f);
			Assert.DoesNotContain(Sprites(), l => l.Contains(Strings.clickToRepair));
			Assert.Null(RepairPoint.Manned);
			EngineHost.SetButton("Fire1", false);
			StepOffTheGun();
		}
		// No seat added any time to the player's repair time.
		Assert.Equal(0f, IcarusPlayerObject.LocalPlayer.myRepairTime);
	}

	[Fact]
	public void ADamagedEngineTiltsAndSpinsThenTurnsBack()
	{
		ToMission();
		Target engine = Part("engine_left_hitbox");
		Transform propeller = engine.transform.Find("propeller");
		engine.ApplyDamage(100f, 0f);
		Seconds(2f);
		// Half its life gone: half the 20-degree tilt, and a spin about its axis.
		Assert.InRange(Vector3.Dot(propeller.forward, engine.transform.forward), 0.984f, 0.986f);
		Vector3 up = propeller.up;
		Seconds(0.25f);
		// Within 0.25 s the propeller's up axis turns by more than about 18 degrees (dot 0.95).
		Assert.True(Vector3.Dot(up, propeller.up) < 0.95f);
		engine.RestoreHealth();
		Seconds(1f);
		// After RestoreHealth and 1 s, the tilt is back under about 1.1 degrees (dot 0.9998).
		Assert.True(Vector3.Dot(propeller.forward, engine.transform.forward) > 0.9998f);
	}

	[Fact]
	public void TheShipGoesDownWithItsBalloon()
	{
		ToMission();
		Seconds(2f);
		// The balloon of 400 burns down in four seconds, then the other parts of 200 in two.
		Part("zeppelin_hitbox").ApplyDamage(1000f, 0f);
		Seconds(5f);
		// At 5 s the 6 s of burning (4 for the balloon, 2 for the rest) is not over, yet the ship
		// has already stopped.
		Assert.False(MissionManager.Instance.MissionComplete);
		Assert.Equal(0f, ShipManager.Instance.ForwardSpeed);
		Seconds(1.5f);
		// At 6.5 s every part is down: the mission is over without reaching its destination.
		Assert.True(MissionManager.Instance.MissionComplete);
		Assert.False(MissionManager.Instance.DestinationReached);
		Assert.All(ShipManager.Instance.repairPoints, p => Assert.Equal(0f, p.repairTarget.life));
		// Not a NoCargo level: the cargo stays.
		Assert.Equal(ShipManager.Instance.cargo.maxCargo, ShipManager.Instance.cargo.currentCargo);
	}
}
