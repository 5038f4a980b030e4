// Stand-in for the maker's online service (not that service): sign-in, the game record and
// what each user owns, over a plain TCP line protocol on 127.0.0.1. One request line, one answer
// line ("OK ..." or "ERR ..."), then the connection closes:
//   PING                   -> OK
//   LOGIN name             -> OK id          the same name always gets the same id
//   GAME                   -> OK version     the standalone version, from the server's settings
//   OWNS userId itemId     -> OK 0 | OK 1    unpaid, unless MarkPaid was called for it
// and the lobbies: it keeps each lobby's settings and players (the first is the host) and tells
// each player what became of it; the game's own rules are the clients'.
//   LOBBIES                                        -> OK [lobby, ...]        as JSON
//   CREATE user name quick private level slots title -> OK key              title URL-escaped; in
//                                                  game until its host publishes it with SET
//   JOIN key user name     -> OK joined | OK full | OK gone
//   LEAVE key user         -> OK                    the next player becomes host; the views the
//                                                  player locked are free
//   SET key user inGame private level -> OK | ERR not host     not in game: a started game is over
//   KICK key host user     -> OK | ERR not host
//   START key host         -> OK | ERR not host     a new game, its relay empty
//   STATE key user         -> OK lobby | OK kicked | OK gone
// A lobby is {"key", "title", "quick", "private", "inGame", "started", "level", "slots",
// "players": [{"id", "name"}, ...]}.
// Once a lobby's game has started, it relays the game's objects between its players:
//   SYNC key user since {"started", "views": [{"id", "prefab", "controller", "fields"}], "take": [id],
//        "release": [id], "lock": [id], "unlock": [id], "destroy": [id], "events": [{"view", "action", "ints"}]}
//     -> OK {"seq", "time", "players": [{"id", "started"}], "views": [{"id", "prefab", "controller",
//        "lockOwner", "destroyed", "fields"}], "events": [...]}
// A view's fields are written only by the player that controls it (a new view takes its writer
// as controller unless it names one); the answer holds the views changed since "since" by others,
// every view's control and lock, and the events for the views this player controls. A locked view
// stays with its lock owner.
// Nothing is ever bought here: only a test's own call to MarkPaid marks an item paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;

namespace Services
{
	public class ServiceServer
	{
		readonly TcpListener listener;
		readonly int standaloneVersion;
		readonly Dictionary<string, int> users = new Dictionary<string, int>();
		readonly HashSet<string> paid = new HashSet<string>();
		readonly List<Lobby> lobbies = new List<Lobby>();
		long nextKey = 1;

		class Member { public int id { get; set; } public string name { get; set; } }
		class Lobby
		{
			public long key { get; set; }
			public string title { get; set; }
			public bool quick { get; set; }
			public bool @private { get; set; }
			public bool inGame { get; set; }
			public bool started { get; set; }
			public int level { get; set; }
			public int slots { get; set; }
			public List<Member> players { get; set; } = new List<Member>();
			internal readonly HashSet<int> kicked = new HashSet<int>();
			internal readonly Dictionary<long, View> views = new Dictionary<long, View>();
			internal readonly List<KeyValuePair<int, JsonElement>> events = new List<KeyValuePair<int, JsonElement>>();
			internal readonly HashSet<int> playing = new HashSet<int>();
			internal long seq;
		}
		class View
		{
			public long id { get; set; }
			public string prefab { get; set; }
			public int controller { get; set; }
			public int lockOwner { get; set; }
			public bool destroyed { get; set; }
			public Dictionary<string, string> fields { get; set; } = new Dictionary<string, string>();
			internal long seq;
			internal int writer;
		}
		Thread acceptor;

		public ServiceServer(int port, int standaloneVersion)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			this.standaloneVersion = standaloneVersion;
		}

		public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

		public void Start()
		{
			listener.Start();
			acceptor = new Thread(Accept) { IsBackground = true };
			acceptor.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		/// <summary>Marks the item paid for the user: for tests only.</summary>
		public void MarkPaid(int userId, int itemId)
		{
			lock (paid) paid.Add(userId + " " + itemId);
		}

		void Accept()
		{
			while (true)
			{
				TcpClient client;
				try { client = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		void Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					string line = new StreamReader(stream).ReadLine();
					StreamWriter writer = new StreamWriter(stream);
					writer.WriteLine(line == null ? "ERR empty" : Answer(line));
					writer.Flush();
				}
				catch (IOException) { }
			}
		}

		static int Int(string s) { return int.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

		string LobbyAnswer(string[] w)
		{
			if (w[0] == "LOBBIES") return "OK " + JsonSerializer.Serialize(lobbies);
			if (w[0] == "CREATE")
			{
				if (w.Length < 8) return "ERR user, name, quick, private, level, slots and title needed";
				Lobby made = new Lobby { key = nextKey++, inGame = true, quick = w[3] == "1", @private = w[4] == "1", level = Int(w[5]), slots = Int(w[6]), title = Uri.UnescapeDataString(w[7]) };
				made.players.Add(new Member { id = Int(w[1]), name = w[2] });
				lobbies.Add(made);
				return "OK " + made.key;
			}
			if (w.Length < 3) return "ERR lobby and user needed";
			Lobby lobby = lobbies.Find(l => l.key.ToString() == w[1]);
			int user = Int(w[2]);
			if (lobby == null) return w[0] == "LEAVE" ? "OK" : w[0] == "JOIN" || w[0] == "STATE" ? "OK gone" : "ERR no such lobby";
			bool host = lobby.players.Count > 0 && lobby.players[0].id == user;
			switch (w[0])
			{
				case "JOIN":
					if (lobby.players.Exists(m => m.id == user)) return "OK joined";
					if (lobby.players.Count >= lobby.slots) return "OK full";
					lobby.kicked.Remove(user);
					lobby.players.Add(new Member { id = user, name = w.Length > 3 ? w[3] : "" });
					return "OK joined";
				case "LEAVE":
					lobby.players.RemoveAll(m => m.id == user);
					if (lobby.players.Count == 0) lobbies.Remove(lobby);
					foreach (View view in lobby.views.Values)
						if (view.lockOwner == user) { view.lockOwner = view.controller = 0; Changed(lobby, view, 0); }
					return "OK";
				case "STATE":
					if (lobby.kicked.Contains(user)) return "OK kicked";
					if (!lobby.players.Exists(m => m.id == user)) return "OK gone";
					return "OK " + JsonSerializer.Serialize(lobby);
			}
			if (!host) return "ERR not host";
			switch (w[0])
			{
				case "SET":
					if (w.Length < 6) return "ERR inGame, private and level needed";
					lobby.inGame = w[3] == "1";
					lobby.started &= lobby.inGame;
					lobby.@private = w[4] == "1";
					lobby.level = Int(w[5]);
					return "OK";
				case "KICK":
					if (w.Length < 4) return "ERR user to kick needed";
					int kick = Int(w[3]);
					if (lobby.players.RemoveAll(m => m.id == kick) > 0) lobby.kicked.Add(kick);
					return "OK";
				default:
					lobby.inGame = lobby.started = true;
					lobby.views.Clear();
					lobby.events.Clear();
					lobby.playing.Clear();
					return "OK";
			}
		}

		/// <summary>A change to a view: every player hears of it but its writer (0: every player).</summary>
		static void Changed(Lobby lobby, View view, int writer) { view.seq = ++lobby.seq; view.writer = writer; }

		/// <summary>Each view the request names under this ask takes the change, where it is allowed.</summary>
		static void Apply(Lobby lobby, JsonElement request, string ask, Func<View, bool> allowed, Action<View> change, int writer = 0)
		{
			JsonElement list;
			View view;
			if (request.TryGetProperty(ask, out list))
				foreach (JsonElement id in list.EnumerateArray())
					if (lobby.views.TryGetValue(id.GetInt64(), out view) && allowed(view)) { change(view); Changed(lobby, view, writer); }
		}

		string Sync(string[] w, string json)
		{
			Lobby lobby = lobbies.Find(l => l.key.ToString() == w[1]);
			int user = Int(w[2]);
			long since = long.Parse(w[3]);
			if (lobby == null || !lobby.players.Exists(m => m.id == user)) return "OK gone";
			using (JsonDocument document = JsonDocument.Parse(json))
			{
				JsonElement request = document.RootElement;
				JsonElement item;
				if (request.TryGetProperty("started", out item) && item.GetBoolean()) lobby.playing.Add(user);
				if (request.TryGetProperty("views", out item))
					foreach (JsonElement v in item.EnumerateArray())
					{
						long id = v.GetProperty("id").GetInt64();
						View view;
						if (!lobby.views.TryGetValue(id, out view))
						{
							JsonElement named;
							lobby.views[id] = view = new View { id = id, prefab = v.TryGetProperty("prefab", out named) ? named.GetString() : null };
							view.controller = v.TryGetProperty("controller", out named) && named.GetInt32() != 0 ? named.GetInt32() : user;
						}
						if (view.controller != user && view.controller != 0) continue;
						foreach (JsonProperty f in v.GetProperty("fields").EnumerateObject()) view.fields[f.Name] = f.Value.GetString();
						Changed(lobby, view, user);
					}
				Apply(lobby, request, "take", v => v.lockOwner == 0 || v.lockOwner == user, v => v.controller = user);
				Apply(lobby, request, "release", v => v.controller == user && v.lockOwner == 0, v => v.controller = 0);
				Apply(lobby, request, "lock", v => v.controller == user, v => v.lockOwner = user);
				Apply(lobby, request, "unlock", v => v.lockOwner == user, v => v.lockOwner = 0);
				Apply(lobby, request, "destroy", v => true, v => v.destroyed = true, user);
				if (request.TryGetProperty("events", out item))
					foreach (JsonElement e in item.EnumerateArray())
					{
						View view;
						if (lobby.views.TryGetValue(e.GetProperty("view").GetInt64(), out view) && view.controller != 0)
							lobby.events.Add(new KeyValuePair<int, JsonElement>(view.controller, e.Clone()));
					}
			}
			var mine = lobby.events.FindAll(e => e.Key == user);
			lobby.events.RemoveAll(e => e.Key == user);
			var answer = new Dictionary<string, object> {
				{ "seq", lobby.seq },
				{ "time", DateTime.UtcNow.Ticks / 10 },
				{ "players", lobby.players.ConvertAll(m => new Dictionary<string, object> { { "id", m.id }, { "started", lobby.playing.Contains(m.id) } }) },
				{ "views", new List<View>(lobby.views.Values).FindAll(v => v.seq > since && v.writer != user) },
				{ "events", mine.ConvertAll(e => e.Value) }
			};
			return "OK " + JsonSerializer.Serialize(answer);
		}

		/// <summary>The answer to one request line.</summary>
		public string Answer(string line)
		{
			if (line.StartsWith("SYNC "))
			{
				string[] head = line.Split(new[] { ' ' }, 5);
				if (head.Length < 5) return "ERR lobby, user, since and changes needed";
				lock (lobbies) return Sync(head, head[4]);
			}
			string[] w = line.Trim().Split(' ');
			switch (w[0])
			{
				case "PING":
					return "OK";
				case "LOGIN":
					if (w.Length < 2 || w[1].Length == 0) return "ERR name needed";
					lock (users)
					{
						int id;
						if (!users.TryGetValue(w[1], out id)) users[w[1]] = id = users.Count + 1;
						return "OK " + id;
					}
				case "GAME":
					return "OK " + standaloneVersion;
				case "OWNS":
					if (w.Length < 3) return "ERR user and item needed";
					lock (paid) return paid.Contains(w[1] + " " + w[2]) ? "OK 1" : "OK 0";
				case "LOBBIES":
				case "CREATE":
				case "JOIN":
				case "LEAVE":
				case "SET":
				case "KICK":
				case "START":
				case "STATE":
					lock (lobbies) return LobbyAnswer(w);
				default:
					return "ERR unknown request " + w[0];
			}
		}
	}
}
