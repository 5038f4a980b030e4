/*
 * Plays a two-sided lobby: A is this game, driven by button presses and MuseMultiplayerClient
 * calls, while B sends text requests through MuseConfig.Request and reads plain answers such as a
 * key, joined, kicked or gone, or JSON from LOBBIES. After each change made by one side, the test
 * lets time run before asserting, so the other side has seen it. bee and server come from
 * PlayerTest.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using MuseBase.Multiplayer.Unity;

/// <summary>The multiplayer lobby between this game (A) and another player (B), who reaches the
/// services stand-in as another copy of the game would, with the same requests.</summary>
public class LobbyTests : PlayerTest
{
	/// <summary>B's request to the service.</summary>
	static string B(string line) { return MuseConfig.Request(line); }

	[Fact]
	public void GamesAreListedCreatedJoinedAndKicked()
	{
		MuseMultiplayerClient client = ToLobby();
		Assert.True(client.IsConnected);
		Assert.Contains("QUICK GAME", Shown());
		// CREATE answers with the new game's key as text; the title is URL-encoded and is shown as
		// bee's game.
		string key = B("CREATE " + bee + " bee 0 0 0 4 bee%27s%20game");
		B("SET " + key + " " + bee + " 0 0 1");
		Seconds(1f);
		Assert.Contains("bee's game", Shown());

		// A's own game is in game, so not joinable, while A sets it up; published with its map, it
		// is seen and joined by B.
		Press("CREATE A GAME");
		Seconds(1f);
		string mine = client.Lobby.uniqueKey.ToString();
		// [^\[]* stops the match at the next '[', so the inGame flag checked is one that follows
		// this key before any array starts.
		Assert.Matches("\"key\":" + mine + ",[^\\[]*\"inGame\":true", B("LOBBIES"));
		Press("Gathering Storm");
		Press("Create Game");
		Seconds(1f);
		Assert.Matches("\"key\":" + mine + ",[^\\[]*\"inGame\":false", B("LOBBIES"));
		Assert.Contains("\"key\":" + mine, B("LOBBIES"));
		Assert.Contains("\"level\":1", B("LOBBIES"));
		Assert.Equal("joined", B("JOIN " + mine + " " + bee + " bee"));
		Seconds(1f);
		Assert.Equal(new[] { "Test_Pilot", "bee" }, client.GetLobbyPlayers().Select(p => p.UserName));
		Assert.True(client.IsGameHost);
		Assert.Equal(2, client.Lobby.openSlots);

		// The kick reaches the service, and B's STATE then reports kicked.
		Press("kick");
		Seconds(1f);
		Assert.Equal("kicked", B("STATE " + mine + " " + bee));
		Assert.Single(client.GetLobbyPlayers());

		// Cancelling the game's details closes them; the host stays in the game.
		Press("Edit game details");
		Seconds(1f);
		Press("cancel ");
		Seconds(1f);
		Assert.True(client.IsInLobby);

		Press("leave ");
		Frames(1);
		Assert.False(client.IsInLobby);
		// Leaving as host removes the game from the listing altogether.
		Assert.DoesNotContain("\"key\":" + mine, B("LOBBIES"));
	}

	[Fact]
	public void AKickedOrRefusedPlayerIsTold()
	{
		MuseMultiplayerClient client = ToLobby();
		string key = B("CREATE " + bee + " bee 0 0 0 2 bee%27s%20game");
		B("SET " + key + " " + bee + " 0 0 0");
		// JoinLobby takes the key as a long and is already in the lobby on return, with no time
		// run.
		client.JoinLobby(long.Parse(key));
		Assert.True(client.IsInLobby);
		Assert.False(client.IsGameHost);
		B("KICK " + key + " " + bee + " " + client.Player.UserId);
		Seconds(1.5f);
		Assert.False(client.IsInLobby);
		Assert.Contains("The lobby owner has ejected you.", Shown());
		Press("Continue");

		// LOGIN answers with the new user's id; with B and C in, A's next join is refused for lack
		// of space.
		int cee = int.Parse(B("LOGIN cee"));
		B("JOIN " + key + " " + cee + " cee");
		Seconds(1f);
		client.JoinLobby(long.Parse(key));
		Frames(2);
		Assert.False(client.IsInLobby);
		Assert.Contains("Can't join game: no space left.", Shown());
	}

	[Fact]
	public void PlayNowMakesAQuickGameThatStartsByItself()
	{
		MuseMultiplayerClient client = ToLobby();
		// B's private game is joined by its link alone.
		string hidden = B("CREATE " + bee + " bee 0 1 0 4 bee%27s%20game");
		B("SET " + hidden + " " + bee + " 0 1 0");
		Seconds(1f);
		// Play now does not take B's private game; it makes a quick game of A's own.
		Press("[JoinGiantBox]");
		Seconds(1f);
		Assert.True(client.IsInLobby && client.Lobby.isQuick);
		string key = client.Lobby.uniqueKey.ToString();
		Assert.Equal("joined", B("JOIN " + key + " " + bee + " bee"));
		Seconds(5f);
		// Five seconds after B joins, between 5 and 9.5 seconds of the start timer remain; 6 more
		// seconds start the game and 1 more loads clearskies.
		Assert.InRange(client.StartTimerRemaining, 5f, 9.5f);
		Seconds(6f);
		Assert.Contains("\"started\":true", B("STATE " + key + " " + bee));
		Seconds(1f);
		Assert.Equal("clearskies", Application.loadedLevelName);
	}

	[Fact]
	public void ALinkJoinsItsGameWhichItsHostStarts()
	{
		MuseMultiplayerClient client = ToLobby();
		string key = B("CREATE " + bee + " bee 0 1 2 4 bee%27s%20game");
		Frames(1);
		// The invite link is sent URL-encoded through Program.Run; its part after '#' carries the
		// key, and the link shown in the lobby is built the same way from BasePath.
		Program.Run("send InviteCodeHandler SetInviteCode http%3A%2F%2F127.0.0.1%3A47810%2Fgames%2Fgame%23" + key, new System.IO.StringWriter());
		Seconds(2f);
		Assert.True(client.IsInLobby);
		Assert.Equal(key, client.Lobby.uniqueKey.ToString());
		Assert.Contains(MuseBase.MuseGames.BasePath + "game#" + key, Shown());

		// A start sent by B, the host, moves the joined client to sunrise.
		B("START " + key + " " + bee);
		Seconds(1.5f);
		Assert.Equal("sunrise", Application.loadedLevelName);
	}

	[Fact]
	public void WithoutTheServiceItWaitsAndLeavingGoesBackToTheMenu()
	{
		MuseMultiplayerClient client = ToLobby();
		Press("CREATE A GAME");
		Seconds(1f);
		Press("Create Game");
		Seconds(1f);
		string mine = client.Lobby.uniqueKey.ToString();
		Press("Back to Main Menu");
		Frames(2);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal("gone", B("STATE " + mine + " " + bee));

		// The service is stopped and the field cleared before the menu asks to connect; after 2
		// seconds the client still shows that it is connecting.
		server.Stop();
		server = null;
		ClickSprite("Multiplayer");
		Seconds(2f);
		Assert.Contains("connecting to Muse...", Shown());
		Assert.False(MuseMultiplayerClient.Instance.IsConnected);
	}
}
