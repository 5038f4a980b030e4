// Written for this build in place of the maker's library, which the repository lacks.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MuseBase.Multiplayer.Events;
using Jayrock.Json.Conversion;

namespace MuseBase.Multiplayer.Unity
{
	/// <summary>
	/// The game being played in this scene. It makes the player objects under it, at its children
	/// "1".."N" (one offline, one per player of a started lobby game), gives every MuseRemoteObject
	/// its view id (the scene's objects by the order they are made, the same on every machine;
	/// those made later by their maker's id and prefab), and ten times a second swaps the views'
	/// changes with the other players through the server. Offline it has no players: the game is
	/// not a network game, and it is in progress from the start.
	/// </summary>
	public class MuseMultiplayerGame : MonoBehaviour
	{
		public static MuseMultiplayerGame Current;

		public MusePlayer[] Players = new MusePlayer[0];
		public MusePlayer LocalPlayer;
		public bool Begun;
		public GameObject playerPrefab;
		/// <summary>The prefabs whose copies are made on every machine.</summary>
		public GameObject[] spawnables = new GameObject[0];
		public float syncInterval = 0.1f;

		readonly Dictionary<long, MuseRemoteObject> objects = new Dictionary<long, MuseRemoteObject>();
		readonly Dictionary<long, GameObject> avatars = new Dictionary<long, GameObject>();
		readonly HashSet<long> announced = new HashSet<long>();
		readonly List<long> gone = new List<long>();
		long sceneIds, runtimeIds, since, adopt;
		bool sceneTime = true, started;
		float nextSync;

		public static bool IsNetworkGame {
			get { return Current != null && Current.Players.Length > 0; }
		}

		public static bool InProgress {
			get { return !IsNetworkGame || Current.Begun; }
		}

		/// <summary>Player 1 hosts the game.</summary>
		public bool IsHost {
			get { return LocalPlayer != null && LocalPlayer.playerNumber == 1; }
		}

		void Awake() {
			Current = this;
			MuseMultiplayerClient client = MuseMultiplayerClient.Instance;
			if (client != null && client.GameStarted && client.Lobby != null) {
				MusePlayer[] players = client.GetLobbyPlayers();
				for (int i = 0; i < players.Length; i++)
					if (players[i].UserId == client.Player.UserId) {
						client.Player.playerNumber = players[i].playerNumber;
						players[i] = client.Player;
					}
				Players = players;
				LocalPlayer = client.Player;
			}
		}

		void Start() {
			if (playerPrefab == null)
				return;
			if (!IsNetworkGame) {
				Instantiate(playerPrefab);
				return;
			}
			foreach (MusePlayer p in Players) {
				GameObject avatar = Instantiate(playerPrefab) as GameObject;
				avatars[p.UserId] = avatar;
				MuseRemoteObject remote = avatar.GetComponent<MuseRemoteObject>();
				if (remote != null)
					remote.MyView.Controller = p.UserId;
				avatar.SendMessage("SetMusePlayer", p);
			}
		}

		internal void Register(MuseRemoteObject o) {
			if (adopt != 0) {
				o.MyView.Id = adopt;
				adopt = 0;
			} else if (sceneTime || !IsNetworkGame) {
				o.MyView.Id = ++sceneIds;
			} else {
				o.MyView.Id = LocalPlayer.UserId * 1000000L + ++runtimeIds;
				o.MyView.Controller = LocalPlayer.UserId;
				o.prefab = o.name.Replace("(Clone)", "");
			}
			objects[o.MyView.Id] = o;
		}

		/// <summary>An object this machine controls goes on every machine.</summary>
		internal void Unregister(MuseRemoteObject o) {
			objects.Remove(o.MyView.Id);
			if (IsNetworkGame && LocalPlayer != null && o.MyView.Controller == LocalPlayer.UserId)
				gone.Add(o.MyView.Id);
		}

		/// <summary>The players are back from the game.</summary>
		void OnDestroy() {
			if (Players.Length > 0 && MuseMultiplayerClient.Instance != null)
				MuseMultiplayerClient.Instance.EndGame();
		}

		void Update() {
			sceneTime = false;
			if (!IsNetworkGame || Time.realtimeSinceStartup < nextSync)
				return;
			nextSync = Time.realtimeSinceStartup + syncInterval;
			started = true;
			Sync();
		}

		/// <summary>Leaves the game: this machine plays on its own from here.</summary>
		public void LeaveGame() {
			if (MuseMultiplayerClient.Instance != null)
				MuseMultiplayerClient.Instance.LeaveLobby();
			Players = new MusePlayer[0];
			LocalPlayer = null;
			Begun = false;
		}

		/// <summary>Sends this machine's changes and takes the others'.</summary>
		void Sync() {
			MuseMultiplayerClient client = MuseMultiplayerClient.Instance;
			long me = LocalPlayer.UserId;
			List<object> views = new List<object>(), events = new List<object>();
			Dictionary<string, List<long>> asks = new Dictionary<string, List<long>>();
			foreach (string ask in new[] { "take", "release", "lock", "unlock", "destroy" })
				asks[ask] = new List<long>();
			asks["destroy"].AddRange(gone);
			gone.Clear();
			foreach (MuseRemoteObject o in new List<MuseRemoteObject>(objects.Values)) {
				ObjectView view = o.MyView;
				foreach (string ask in o.requests)
					asks[ask].Add(view.Id);
				o.requests.Clear();
				if (view.lockAsked) {
					asks["lock"].Add(view.Id);
					view.lockAsked = false;
				}
				foreach (MuseEvent e in o.outgoing)
					events.Add(new Dictionary<string, object> { { "view", view.Id }, { "action", e.Action }, { "ints", e.Integers } });
				o.outgoing.Clear();
				bool fresh = o.prefab != null && !announced.Contains(view.Id);
				if (view.Controller == me && (view.written.Count > 0 || fresh)) {
					Dictionary<string, object> v = new Dictionary<string, object> { { "id", view.Id }, { "controller", view.Controller }, { "fields", new Dictionary<string, string>(view.written) } };
					if (fresh) {
						v["prefab"] = o.prefab;
						announced.Add(view.Id);
					}
					views.Add(v);
					view.written.Clear();
				}
			}
			Dictionary<string, object> request = new Dictionary<string, object> { { "started", started }, { "views", views }, { "events", events } };
			foreach (KeyValuePair<string, List<long>> ask in asks)
				request[ask.Key] = ask.Value;
			float sent = Time.realtimeSinceStartup;
			string answer = MuseConfig.Request("SYNC " + client.Lobby.uniqueKey + " " + me + " " + since + " " + JsonConvert.ExportToString(request));
			if (answer == null || answer == "gone")
				return;
			client.Client.Ping = Mathf.RoundToInt((Time.realtimeSinceStartup - sent) * 1000f);
			Take((IDictionary)JsonConvert.Import(answer), client);
		}

		void Take(IDictionary answer, MuseMultiplayerClient client) {
			since = Convert.ToInt64(answer["seq"]);
			client.Client.ServerTime = Convert.ToInt64(answer["time"]);
			bool all = true;
			List<MusePlayer> staying = new List<MusePlayer>();
			foreach (IDictionary p in (IList)answer["players"]) {
				bool ready = (bool)p["started"];
				all &= ready;
				foreach (MusePlayer player in Players)
					if (player.UserId == Convert.ToInt64(p["id"])) {
						player.Started = ready;
						staying.Add(player);
					}
			}
			Begun = all;
			// A player who left the game loses its player object here.
			foreach (MusePlayer player in Players)
				if (!staying.Contains(player) && avatars.ContainsKey(player.UserId))
					Destroy(avatars[player.UserId]);
			Players = staying.ToArray();
			foreach (IDictionary v in (IList)answer["views"]) {
				long id = Convert.ToInt64(v["id"]);
				MuseRemoteObject o;
				if (!objects.TryGetValue(id, out o)) {
					o = Spawn(id, v["prefab"] as string);
					if (o == null)
						continue;
				}
				ObjectView view = o.MyView;
				view.Controller = Convert.ToInt64(v["controller"]);
				view.LockOwner = Convert.ToInt64(v["lockOwner"]);
				if ((bool)v["destroyed"] && !o.IsLocal) {
					// Taken out of the game as its controller takes it out, with its state kept.
					o.gameObject.SetActiveRecursively(false);
					continue;
				}
				IDictionary fields = (IDictionary)v["fields"];
				if (fields.Count == 0 || o.IsLocal)
					continue;
				Dictionary<string, string> values = new Dictionary<string, string>();
				foreach (DictionaryEntry f in fields)
					values[(string)f.Key] = (string)f.Value;
				view.Receive(values);
				o.RemoteUpdate();
			}
			foreach (IDictionary e in (IList)answer["events"]) {
				MuseRemoteObject o;
				if (!objects.TryGetValue(Convert.ToInt64(e["view"]), out o))
					continue;
				MuseEvent evt = new MuseEvent(o.MyView.Id, Convert.ToInt32(e["action"]), MuseEvent.Scope.Public);
				foreach (DictionaryEntry i in (IDictionary)e["ints"])
					evt.SetInteger(int.Parse((string)i.Key), Convert.ToInt64(i.Value));
				o.ReceiveEvent(evt);
			}
		}

		/// <summary>This machine's copy of an object another one made, from the same prefab.</summary>
		MuseRemoteObject Spawn(long id, string prefab) {
			GameObject original = Array.Find(spawnables, s => s != null && s.name == prefab);
			if (original == null)
				return null;
			adopt = id;
			GameObject copy = Instantiate(original) as GameObject;
			adopt = 0;
			return copy.GetComponent<MuseRemoteObject>();
		}
	}
}
