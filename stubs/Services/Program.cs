// Runs the services stand-in on 127.0.0.1 at the ports of settings.json until it is stopped: the
// maker's service, and the Steam profile pages from the profile folder (relative to the current
// directory).
using System;
using System.IO;
using System.Text.Json;
using System.Threading;

namespace Services
{
	public static class Program
	{
		public static void Main()
		{
			using (JsonDocument settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json"))))
			{
				int port = settings.RootElement.GetProperty("port").GetInt32();
				ServiceServer server = new ServiceServer(port, settings.RootElement.GetProperty("standaloneVersion").GetInt32());
				server.Start();
				Console.WriteLine("Services listening on 127.0.0.1:" + server.Port);
				int profilePort = settings.RootElement.GetProperty("profilePort").GetInt32();
				string profiles = Path.GetFullPath(settings.RootElement.GetProperty("profiles").GetString());
				new ProfileServer(profilePort, profiles).Start();
				Console.WriteLine("Steam profiles from " + profiles + " on 127.0.0.1:" + profilePort);
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
