using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

public class SteamTests : EngineTest
{
	const ulong Id = 76561197960287930UL;
	readonly string userFile = Path.GetTempFileName();

	public SteamTests()
	{
		File.WriteAllText(userFile, Id + "\nTest Pilot\navatar1\n");
		setenv("STEAM_USER_FILE", userFile, 1);
		Scenes.Register();
	}

	public override void Dispose()
	{
		SteamFacade.Instance.ShutDown();
		unsetenv("STEAM_USER_FILE");
		File.Delete(userFile);
		base.Dispose();
	}

	[Fact]
	public void StartSignsInTheUserAndLoadsTheNextScene()
	{
		string log = Capture(() => { EngineHost.LoadScene("start"); EngineHost.Step(3); });
		Assert.Contains("User enabled: Test Pilot", log);
		Assert.Equal("upsell", Application.loadedLevelName);
		Assert.Equal(Id, UserData.LocalUser.RawUser.UserId);
		Assert.False(EngineHost.QuitRequested);
	}

	[Fact]
	public void StartWithoutSteamQuits()
	{
		unsetenv("STEAM_USER_FILE");
		string log = Capture(() => { EngineHost.LoadScene("start"); EngineHost.Step(3); });
		Assert.Contains("Big faulure! Cause: Could not initialize Steam. (SteamAPI_Init() failed)", log);
		Assert.True(EngineHost.QuitRequested);
		Assert.Equal("start", Application.loadedLevelName);
		Assert.Throws<InvalidOperationException>(() => SteamUserData.PopulateLocalUser());
	}

	[Fact]
	public void FacadeAnswersForTheSignedInUser()
	{
		SteamFacade steam = SteamFacade.Instance;
		Assert.True(steam.Initialize());
		Assert.Equal(Id, steam.AccountIDLong);
		Assert.Equal(22202u, steam.AccountID);
		Assert.Equal(Id, new CSteamID(Id).AccountIDLong);
		Assert.Equal("Test Pilot", steam.PersonaName);
		Assert.Equal("Test Pilot", steam.GetFriendPersonaName(steam.SteamID));
		Assert.Equal("[unknown]", steam.GetFriendPersonaName(new CSteamID(Id + 1)));
		Assert.Throws<ArgumentNullException>(() => steam.GetFriendPersonaName(null));

		steam.ShutDown();
		steam.ShutDown();
		Assert.False(steam.Initialized);
		Assert.True(steam.Initialize());
		Assert.Equal("Test Pilot", steam.PersonaName);
	}

	[Fact]
	public void ANameChangeReachesTheLocalUserOnTheNextFrame()
	{
		EngineHost.Reset(); // no next scene: SteamBehaviour stays and ticks every frame
		EngineHost.Build(() => new GameObject("Steam").AddComponent<SteamBehaviour>());
		Capture(() => EngineHost.Step(1));
		File.WriteAllText(userFile, Id + "\nAce Pilot\navatar1\n");
		EngineHost.Step(1);
		Assert.Equal("Ace Pilot", UserData.LocalUser.PersonaName);
	}
}
