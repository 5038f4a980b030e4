/*
 * Runs the Steam layer against a user file named by the STEAM_USER_FILE environment variable: its
 * first three lines give the account id, the persona name and an avatar line, and appended lines
 * queue overlay and lobby events. Each test starts from a freshly written file. Dispose shuts the
 * facade down before it removes the variable and the file, so a running session is stopped before
 * its file goes. The avatar test also serves profile XML from a local ProfileServer.
 */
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
		// Three frames let the start scene sign the user in and move on to upsell.
		string log = Capture(() => { EngineHost.LoadScene("start"); EngineHost.Step(3); });
		Assert.Contains("User enabled: Test Pilot", log);
		Assert.Equal("upsell", Application.loadedLevelName);
		Assert.Equal(Id, UserData.LocalUser.RawUser.UserId);
		Assert.False(EngineHost.QuitRequested);
	}

	[Fact]
	public void StartWithoutSteamQuits()
	{
		// Without the variable, initialisation fails: the start scene logs the cause, asks to quit
		// and stays loaded, and populating the local user throws.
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
		// An id other than the signed-in one gets "[unknown]", while null throws.
		Assert.Equal("[unknown]", steam.GetFriendPersonaName(new CSteamID(Id + 1)));
		Assert.Throws<ArgumentNullException>(() => steam.GetFriendPersonaName(null));

		// A second ShutDown is tolerated, and the facade can initialise again afterwards.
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
		// The first frame takes the sign-in output, so the next capture holds only the rename.
		Capture(() => EngineHost.Step(1));
		File.WriteAllText(userFile, Id + "\nAce Pilot\navatar1\n");
		Assert.Contains("Persona name: Ace Pilot", Capture(() => EngineHost.Step(1)));
		Assert.Equal("Ace Pilot", UserData.LocalUser.PersonaName);
	}

	/// <summary>Frames until the condition holds, or two seconds of real time: the avatar is
	/// fetched on its own thread.</summary>
	static void Until(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(2);
		// On timeout it returns quietly and leaves the failure to the caller's assertion.
		while (!done() && DateTime.Now < end) { EngineHost.Step(1); System.Threading.Thread.Sleep(5); }
	}

	[Fact]
	public void TheAvatarIsResolvedFromTheProfileAndFollowsItsChanges()
	{
		// A fresh folder for each run; profiles in it are named by account id.
		string folder = Path.Combine(Path.GetTempPath(), "profiles-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		string profile = Path.Combine(folder, Id + ".xml");
		Services.ProfileServer server = new Services.ProfileServer(47811, folder);
		server.Start();
		try
		{
			// With both icon and medium given, the medium address is the one kept.
			File.WriteAllText(profile, "<profile><avatarIcon>http://a/1.jpg</avatarIcon><avatarMedium>http://a/1_medium.jpg</avatarMedium></profile>");
			Capture(() => { EngineHost.LoadScene("start"); EngineHost.Step(3); });
			Until(() => UserData.LocalUser.AvatarUrl != null);
			Assert.Equal("http://a/1_medium.jpg", UserData.LocalUser.AvatarUrl);

			File.WriteAllText(profile, "<profile><avatarMedium>http://a/2_medium.jpg</avatarMedium></profile>");
			// A changed avatar line in the user file triggers a new lookup.
			File.WriteAllText(userFile, Id + "\nTest Pilot\navatar2\n");
			Until(() => UserData.LocalUser.AvatarUrl == "http://a/2_medium.jpg");
			Assert.Equal("http://a/2_medium.jpg", UserData.LocalUser.AvatarUrl);

			// No node, a DTD, no page: the cause is kept and the address cleared.
			string[] broken = { "<profile/>", "<!DOCTYPE profile [<!ENTITY a 'x'>]><profile><avatarMedium>&a;</avatarMedium></profile>", null };
			for (int i = 0; i < broken.Length; i++)
			{
				if (broken[i] == null) File.Delete(profile); else File.WriteAllText(profile, broken[i]);
				// Each case writes a new avatar line, avatar3 to avatar5, so the change is
				// noticed; afterwards the good profile and avatar2 are restored and awaited, so
				// the next case starts from a set address.
				File.WriteAllText(userFile, Id + "\nTest Pilot\navatar" + (3 + i) + "\n");
				Until(() => UserData.LocalUser.AvatarUrl == null);
				Assert.Null(UserData.LocalUser.AvatarUrl);
				SteamUserData user = (SteamUserData)UserData.LocalUser;
				Assert.IsType<SteamResolverException>(user.ResolverException);
				File.WriteAllText(profile, "<profile><avatarMedium>http://a/2_medium.jpg</avatarMedium></profile>");
				File.WriteAllText(userFile, Id + "\nTest Pilot\navatar2\n");
				Until(() => UserData.LocalUser.AvatarUrl != null);
			}
		}
		finally
		{
			// The server is stopped before its folder is deleted.
			server.Stop();
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void OverlayAndLobbyJoinCallbacksArriveOnce()
	{
		SteamFacade steam = SteamFacade.Instance;
		Assert.True(steam.Initialize());
		int overlays = 0, joins = 0, disposedJoins = 0;
		bool active = false;
		ulong lobby = 0, friend = 0;
		// The facade's callback adapter is not public, so it is read by reflection.
		CSUserCallbackAdapter callbacks = (CSUserCallbackAdapter)typeof(SteamFacade).GetProperty("UserCallbacks", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(steam);
		callbacks.GameOverlayActivated += e => { overlays++; active = e.OverlayActive; };
		callbacks.GameLobbyJoinRequested += e => { joins++; lobby = e.LobbyID.ConvertToUint64(); friend = e.FriendID.ConvertToUint64(); };
		CSUserCallbackAdapter other = new CSUserCallbackAdapter();
		other.GameLobbyJoinRequested += e => disposedJoins++;
		// A disposed adapter must receive nothing from later events.
		other.Dispose();

		File.AppendAllText(userFile, "overlay 1\n");
		steam.Tick();
		// The overlay line is consumed on the first tick, and the second tick adds nothing.
		steam.Tick();
		Assert.Equal(1, overlays);
		Assert.True(active);
		// One tick delivers both queued lines in file order, so the overlay ends up inactive.
		File.AppendAllText(userFile, "lobby 109775241058543776 " + (Id + 5) + "\noverlay 0\n");
		steam.Tick();
		Assert.Equal(2, overlays);
		Assert.False(active);
		Assert.Equal(1, joins);
		Assert.Equal(109775241058543776UL, lobby);
		Assert.Equal(Id + 5, friend);
		Assert.Equal(0, disposedJoins);
	}
}
