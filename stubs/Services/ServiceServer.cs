// Stand-in for the maker's online service (not that service): sign-in, the game record and
// what each user owns, over a plain TCP line protocol on 127.0.0.1. One request line, one answer
// line ("OK ..." or "ERR ..."), then the connection closes:
//   PING                   -> OK
//   LOGIN name             -> OK id          the same name always gets the same id
//   GAME                   -> OK version     the standalone version, from the server's settings
//   OWNS userId itemId     -> OK 0 | OK 1    unpaid, unless MarkPaid was called for it
// Nothing is ever bought here: only a test's own call to MarkPaid marks an item paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Services
{
	public class ServiceServer
	{
		readonly TcpListener listener;
		readonly int standaloneVersion;
		readonly Dictionary<string, int> users = new Dictionary<string, int>();
		readonly HashSet<string> paid = new HashSet<string>();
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

		/// <summary>The answer to one request line.</summary>
		public string Answer(string line)
		{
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
				default:
					return "ERR unknown request " + w[0];
			}
		}
	}
}
