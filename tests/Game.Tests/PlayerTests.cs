using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The player in a mission: walking and looking, manning a gun, pausing, and falling.</summary>
public class PlayerTests : PlayerTest
{
	static T Field<T>(object o, string name)
	{
		return (T)typeof(GunSeat).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	static Transform Player { get { return IcarusPlayerObject.LocalPlayer.transform; } }

	[Fact]
	public void WalkingAndLooking()
	{
		PlayerPrefs.SetInt("InvertY", 1);
		ToMission();
		AnimationManager animations = Player.GetComponentInChildren(typeof(AnimationManager)) as AnimationManager;
		EngineHost.SetAxis("Vertical", 1f);
		Seconds(1f);
		Assert.Equal("walk", animations.LastPlayed);
		EngineHost.SetAxis("Vertical", 0f);
		Frames(2);
		Assert.InRange(Player.position.z, 3.9f, 4.2f);

		EngineHost.SetAxis("Mouse X", 1f);
		Seconds(0.5f);
		EngineHost.SetAxis("Mouse X", 0f);
		Frames(4);
		// 15 degrees a frame for 30 frames.
		Assert.InRange(Player.eulerAngles.y, 440f - 360f, 460f - 360f);
		Walk("Vertical", 1f, 1f);
		Assert.True(Player.position.x > 3f);

		// Inverted: the mouse pushed up looks down, and no further than the limit.
		Transform head = Player.Find("Head");
		EngineHost.SetAxis("Mouse Y", 1f);
		Seconds(1f);
		EngineHost.SetAxis("Mouse Y", 0f);
		Frames(4);
		Assert.InRange(head.localEulerAngles.x, 59.9f, 60.1f);
	}

	[Fact]
	public void ManningAnAutomaticGun()
	{
		ToMission();
		Walk("Vertical", 1f, 2.3f);
		GunSeat seat = GameObject.Find("Bow_Gatling").GetComponent<GunSeat>();
		Assert.Equal(seat, GunSeat.Usable);
		Assert.Contains(Sprites(), l => l.Contains(Strings.clickToMountGun));
		Use("Use");
		Assert.True(seat.InUse);
		Assert.Equal(PointOfView.First, PlayerCamera.playerCam.View);

		// Aim: the gun turns after the view, no further than its 60 degrees.
		EngineHost.SetAxis("Mouse X", 1f);
		Seconds(1.5f);
		EngineHost.SetAxis("Mouse X", 0f);
		Assert.InRange(seat.yawTransform.localEulerAngles.y, 45f, 60f);

		// A target in the sight is held for a second after it leaves.
		Transform cam = PlayerCamera.Main.transform;
		Target mark = Make<Target>(cam.position + cam.forward * 100f);
		Frames(2);
		Assert.Equal(mark.transform, Field<Transform>(seat, "target"));
		mark.transform.position = cam.position - cam.forward * 100f;
		Seconds(0.5f);
		Assert.Equal(mark.transform, Field<Transform>(seat, "target"));
		Seconds(0.6f);
		Assert.Null(Field<Transform>(seat, "target"));

		// Fire while held, down to an empty magazine; a full one after the reload time.
		EngineHost.SetButton("Fire1", true);
		Seconds(1f);
		int left = Field<int>(seat, "currentAmmunition");
		Assert.InRange(left, 19, 22);
		Assert.True(EngineHost.SceneObjects().Count(g => g.name == "Gatling shot(Clone)") >= 8);
		for (int i = 0; i < 300 && Field<int>(seat, "currentAmmunition") > 0; i++)
			Frames(1);
		Assert.Equal(0, Field<int>(seat, "currentAmmunition"));
		Seconds(2.8f);
		EngineHost.SetButton("Fire1", false);
		Assert.Equal(0, Field<int>(seat, "currentAmmunition"));
		Seconds(0.3f);
		Assert.Equal(30, Field<int>(seat, "currentAmmunition"));

		// A sideways step gets the player up, at the mount's dismount point.
		StepOffTheGun();
		Assert.False(seat.InUse);
		Assert.Equal(PointOfView.Third, PlayerCamera.playerCam.View);
		Assert.True((Player.position - new Vector3(0, 2, 8.5f)).magnitude < 0.1f);
	}

	[Fact]
	public void ASingleShotGunFiresAfterItsRecharge()
	{
		Campaign.LoadFromPrefs();
		Campaign.Instance.GetGuns("clearskies")[Guns.Location.Port] = Guns.Type.Cannon;
		Campaign.Instance.SaveToPrefs();
		ToMission();
		Walk("Horizontal", -1f, 0.6f);
		Use("Use");
		GunSeat seat = GameObject.Find("Port_Cannon").GetComponent<GunSeat>();
		Assert.True(seat.InUse);
		EngineHost.SetButton("Fire1", true);
		Frames(2);
		Assert.Equal(55f, PlayerCamera.Main.fieldOfView, 0);
		Seconds(2.5f);
		Assert.Equal(27, Field<int>(seat, "currentAmmunition"));
		// The port gun faces outboard: its shots fly to port.
		Transform shot = EngineHost.SceneObjects().Last(g => g.name == "Cannon shot(Clone)").transform;
		float x = shot.position.x;
		Frames(2);
		Assert.True(x < -4f && shot.position.x < x, "shot at " + shot.position);

		MissionManager.Instance.EndMission();
		Frames(1);
		Assert.False(seat.InUse);
		Assert.Equal(60f, PlayerCamera.Main.fieldOfView);
	}

	[Fact]
	public void PausingAndLeavingForTheMenu()
	{
		ToMission();
		Seconds(1f);
		Use("Escape");
		Frames(2);
		Assert.Equal(0f, Time.timeScale);
		float distance = MissionManager.Instance.distanceTraveled;
		Assert.Contains(Strings.paused, Shown());
		Seconds(2f);
		Assert.Equal(distance, MissionManager.Instance.distanceTraveled, 1);

		Press(Strings.reviewControls);
		Frames(1);
		Assert.Contains(Strings.clickToContinueStars, Shown());
		Press("[ScoreTextWhite]");
		Frames(2);
		Assert.Equal(1f, Time.timeScale);

		Use("Escape");
		Frames(2);
		Press("Restart Level");
		Frames(3);
		Assert.Equal(0f, MissionManager.Instance.distanceTraveled);
		// The level starts again paused, as it did, until a click.
		Assert.Equal(0f, Time.timeScale);
		Press("[label]");
		Frames(2);
		Assert.Equal(1f, Time.timeScale);

		Use("Escape");
		Frames(2);
		Press(Strings.returnToMenu);
		Frames(1);
		Press(Strings.leave);
		Frames(3);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void AFallenPlayerIsPutBackOnDeck()
	{
		ToMission();
		Player.position = new Vector3(30, -25, 0);
		Frames(3);
		Assert.Equal(new Vector3(0, 1, 0), Player.position);
	}
}
