// Written for this build in place of the maker's library, which the repository lacks.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MuseBase.Multiplayer.Messages;
using Jayrock.Json.Conversion;

namespace MuseBase.Multiplayer.Unity
{
	public delegate void PlayerRejectedHandler(MusePlayer player, MusePlayer.KickReason reason);
	public delegate void LobbyHandler(MuseLobby lobby);

	/// <summary>
	/// This machine's part in multiplayer: the signed-in player, the line to the service, the
	/// lobbies it lists, and the lobby this player is in. It lives across scenes. The service keeps
	/// the lobbies and their players; the rules of a game (its slots, who can join, the quick
	/// game's countdown, the start) are kept here. The client asks the service twice a second for
	/// the lobby it is in, or for the list while the list is on screen.
	/// </summary>
	public class MuseMultiplayerClient : MonoBehaviour
	{
		public static MuseMultiplayerClient Instance;

		public MusePlayer Player;
		public ServerConnection Client;
		public MuseLobby Lobby;
		public int playersPerGame = 4;
		/// <summary>Players a game needs before it can start.</summary>
		public int minimumPlayers = 2;
		public float quickGameStartTime = 10f;
		public float StartTimerRemaining = -1f;
		public float pollInterval = 0.5f;
		public MuseLevel[] availableLevels;
		public bool GameStarted;
		public bool TryingToJoin;

		public event PlayerRejectedHandler onPlayerRejected;
		public event LobbyHandler onLobbyEnter;
		public event LobbyHandler onLobbyExit;

		readonly Dictionary<long, MuseLobby> known = new Dictionary<long, MuseLobby>();
		MuseLobby[] listed = new MuseLobby[0];
		float nextPoll;

		/// <summary>The server's clock in microseconds, as last heard.</summary>
		public long ServerTime {
			get { return Client != null ? Client.ServerTime : 0; }
		}

		public bool IsConnected { get { return Client != null; } }
		public bool IsInLobby { get { return Lobby != null; } }

		/// <summary>The first player of the lobby hosts it.</summary>
		public bool IsGameHost {
			get { return Lobby != null && Lobby.players.Length > 0 && Player != null && Lobby.players[0].UserId == Player.UserId; }
		}

		public bool HasMinimumPlayers {
			get { return Lobby != null && Lobby.players.Length >= minimumPlayers; }
		}

		public bool ReadyToStart {
			get { return IsGameHost && HasMinimumPlayers && !GameStarted; }
		}

		void Awake() {
			if (Instance != null && Instance != this) {
				Destroy(gameObject);
				return;
			}
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}

		/// <summary>Signs in with the Steam name when nobody has, and measures the line.</summary>
		void Start() {
			Connect();
		}

		void Connect() {
			if (MuseGames.User == null && UserData.LocalUser != null && UserData.LocalUser.PersonaName != null)
				MuseGames.Login(UserData.LocalUser.PersonaName.Replace(' ', '_'));
			if (MuseGames.User == null)
				return;
			float sent = Time.realtimeSinceStartup;
			string clock = MuseConfig.Request("PING");
			if (clock == null)
				return;
			Client = new ServerConnection();
			Client.Ping = Mathf.RoundToInt((Time.realtimeSinceStartup - sent) * 1000f);
			Player = new MusePlayer { UserId = MuseGames.User.Id, UserName = MuseGames.User.Name, User = MuseGames.User };
		}

		void Update() {
			if (!IsConnected) {
				if (Time.realtimeSinceStartup >= nextPoll) {
					nextPoll = Time.realtimeSinceStartup + 2f;
					Connect();
				}
				return;
			}
			UpdateCountdown();
			if (Time.realtimeSinceStartup < nextPoll)
				return;
			nextPoll = Time.realtimeSinceStartup + pollInterval;
			if (Lobby != null)
				PollLobby();
			bool listShown = false;
			foreach (MuseLobby l in listed)
				listShown |= Time.realtimeSinceStartup - l.shownAt < 1f;
			if (Lobby == null || listShown || listed.Length == 0)
				PollList();
		}

		/// <summary>A quick game with enough players counts down, and its host starts it at zero.</summary>
		void UpdateCountdown() {
			if (Lobby == null || !Lobby.isQuick || !HasMinimumPlayers || GameStarted) {
				StartTimerRemaining = -1f;
				return;
			}
			if (StartTimerRemaining < 0)
				StartTimerRemaining = quickGameStartTime;
			StartTimerRemaining = Mathf.Max(0f, StartTimerRemaining - Time.deltaTime);
			if (StartTimerRemaining <= 0 && IsGameHost)
				StartGame();
		}

		void PollList() {
			string answer = MuseConfig.Request("LOBBIES");
			if (answer == null)
				return;
			List<MuseLobby> now = new List<MuseLobby>();
			foreach (IDictionary fields in (IList)JsonConvert.Import(answer))
				now.Add(Read(fields));
			listed = now.ToArray();
		}

		void PollLobby() {
			string answer = MuseConfig.Request("STATE " + Lobby.uniqueKey + " " + Player.UserId);
			if (answer == null)
				return;
			if (answer == "kicked" || answer == "gone") {
				MuseLobby left = Lobby;
				Lobby = null;
				if (answer == "kicked" && onPlayerRejected != null)
					onPlayerRejected(Player, MusePlayer.KickReason.PLAYER_KICK);
				if (onLobbyExit != null)
					onLobbyExit(left);
				return;
			}
			Read((IDictionary)JsonConvert.Import(answer));
			if (Lobby.started && !GameStarted) {
				GameStarted = true;
				Application.LoadLevel(availableLevels[Lobby.level].sceneName);
			} else if (!Lobby.started) {
				GameStarted = false;
			}
		}

		/// <summary>The lobby of these fields, the same object each time for the same key.</summary>
		MuseLobby Read(IDictionary fields) {
			MuseLobby lobby = Known(Convert.ToInt64(fields["key"]));
			lobby.lobbyName = (string)fields["title"];
			lobby.isQuick = (bool)fields["quick"];
			lobby.isPrivate = (bool)fields["private"];
			lobby.inGame = (bool)fields["inGame"];
			lobby.started = (bool)fields["started"];
			lobby.level = Convert.ToInt32(fields["level"]);
			List<MusePlayer> players = new List<MusePlayer>();
			foreach (IDictionary p in (IList)fields["players"]) {
				MusePlayer player = new MusePlayer { UserId = Convert.ToInt64(p["id"]), UserName = (string)p["name"], playerNumber = players.Count + 1 };
				player.User = new MuseGames.UserInfo { Id = (int)player.UserId, Name = player.UserName };
				players.Add(player);
			}
			lobby.players = players.ToArray();
			lobby.openSlots = Convert.ToInt32(fields["slots"]) - lobby.players.Length;
			return lobby;
		}

		public MuseLobby[] GetLobbies() {
			return listed;
		}

		public MuseLobby[] GetOpenQuickGames() {
			return Array.FindAll(listed, l => l.isQuick && !l.inGame);
		}

		public MuseLobby[] GetPublicGames() {
			return Array.FindAll(listed, l => !l.isQuick && !l.isPrivate && !l.inGame);
		}

		/// <summary>A lobby can be joined while its game has not begun and it has a free slot; a
		/// private one only by its game link.</summary>
		public bool CanJoin(MuseLobby lobby) {
			return IsConnected && lobby != null && lobby != Lobby && !lobby.inGame && !lobby.isPrivate && lobby.openSlots > 0;
		}

		public MusePlayer[] GetLobbyPlayers() {
			return Lobby != null ? Lobby.players : new MusePlayer[0];
		}

		public void JoinLobby(MuseLobby lobby) {
			if (!IsConnected || lobby == null)
				return;
			if (Lobby != null)
				LeaveLobby();
			TryingToJoin = true;
			string answer = MuseConfig.Request("JOIN " + lobby.uniqueKey + " " + Player.UserId + " " + Player.UserName);
			TryingToJoin = false;
			if (answer == "joined") {
				Lobby = lobby;
				PollLobby();
				if (Lobby != null && onLobbyEnter != null)
					onLobbyEnter(Lobby);
			} else if (onPlayerRejected != null) {
				onPlayerRejected(Player, answer == "full" ? MusePlayer.KickReason.GAME_FULL : MusePlayer.KickReason.SERVER_DC);
			}
		}

		/// <summary>Joins the lobby of this key (a game link's code), as listed or not.</summary>
		public void JoinLobby(long key) {
			JoinLobby(Known(key));
		}

		/// <summary>The lobby of this key, the same object each time.</summary>
		MuseLobby Known(long key) {
			MuseLobby lobby;
			if (!known.TryGetValue(key, out lobby))
				known[key] = lobby = new MuseLobby { uniqueKey = key };
			return lobby;
		}

		/// <summary>A new lobby hosted by this player, set up at once; it is listed as in game
		/// until its host publishes it.</summary>
		public void CreateLobby(bool quick) {
			if (!IsConnected)
				return;
			if (Lobby != null)
				LeaveLobby();
			string title = Uri.EscapeDataString(quick ? "Quick game" : Player.UserName + "'s game");
			string key = MuseConfig.Request("CREATE " + Player.UserId + " " + Player.UserName + " " + (quick ? 1 : 0) + " 0 0 " + playersPerGame + " " + title);
			if (key == null)
				return;
			Lobby = new MuseLobby { uniqueKey = long.Parse(key), isQuick = quick, inGame = true, lobbyName = Uri.UnescapeDataString(title), openSlots = playersPerGame - 1, players = new[] { Player } };
			Player.playerNumber = 1;
			known[Lobby.uniqueKey] = Lobby;
			GameStarted = false;
			if (onLobbyEnter != null)
				onLobbyEnter(Lobby);
		}

		/// <summary>Publishes the lobby's game state, privacy and map: the host's part.</summary>
		public void UpdateLobbyState() {
			if (Lobby != null)
				MuseConfig.Request("SET " + Lobby.uniqueKey + " " + Player.UserId + " " + (Lobby.inGame ? 1 : 0) + " " + (Lobby.isPrivate ? 1 : 0) + " " + Lobby.level);
		}

		public void SetLevel(int level) {
			if (Lobby == null)
				return;
			Lobby.level = level;
			UpdateLobbyState();
		}

		public void LeaveLobby() {
			if (Lobby == null)
				return;
			MuseLobby left = Lobby;
			MuseConfig.Request("LEAVE " + left.uniqueKey + " " + Player.UserId);
			Lobby = null;
			GameStarted = false;
			if (onLobbyExit != null)
				onLobbyExit(left);
		}

		public void KickUser(long userId, MusePlayer.KickReason reason) {
			if (Lobby != null)
				MuseConfig.Request("KICK " + Lobby.uniqueKey + " " + Player.UserId + " " + userId);
		}

		/// <summary>The host starts the game; every player loads its map on hearing it.</summary>
		public void StartGame() {
			if (IsGameHost)
				MuseConfig.Request("START " + Lobby.uniqueKey + " " + Player.UserId);
			nextPoll = 0;
		}

		/// <summary>Back from a game: its host publishes the lobby again, not in game, which ends the
		/// game at the service.</summary>
		internal void EndGame() {
			if (IsGameHost) {
				Lobby.inGame = false;
				UpdateLobbyState();
			}
		}

		/// <summary>Leaves any lobby and multiplayer itself.</summary>
		public void ExitMultiplayer() {
			LeaveLobby();
			Client = null;
			Instance = null;
			Destroy(gameObject);
		}
	}
}
