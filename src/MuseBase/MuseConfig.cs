// Written for this build in place of the maker's library, which the repository lacks.
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using UnityEngine;
using Jayrock.Json.Conversion;

/// <summary>
/// The game's configuration and start-up sequence, and the line to the online service: its
/// address and the store's come from Resources/settings.json; the game is offline while the
/// service cannot be reached.
/// </summary>
public class MuseConfig
{
	public static readonly MuseConfig Instance = new MuseConfig();

	public static string ServiceHost;
	public static int ServicePort;
	public static string StoreUrl;
	public static string GamePageUrl;
	/// <summary>The format of a Steam community profile's XML address, {0} the 64-bit id.</summary>
	public static string SteamProfileUrl;

	private static bool probed;
	private static bool offline;

	static MuseConfig()
	{
		IDictionary settings = (IDictionary)JsonConvert.Import(((TextAsset)Resources.Load("settings")).text);
		ServiceHost = (string)settings["serviceHost"];
		ServicePort = Convert.ToInt32(settings["servicePort"]);
		StoreUrl = (string)settings["storeUrl"];
		GamePageUrl = (string)settings["gamePageUrl"];
		SteamProfileUrl = (string)settings["steamProfileUrl"];
	}

	/// <summary>A standalone build, not the web player.</summary>
	public static bool IsStandalone { get { return true; } }

	/// <summary>True when the last request to the service failed to connect.</summary>
	public static bool Offline
	{
		get
		{
			if (!probed)
				Request("PING");
			return offline;
		}
	}

	/// <summary>
	/// One request line to the service and its answer after "OK", or null when it cannot be
	/// reached or refuses.
	/// </summary>
	public static string Request(string line)
	{
		probed = true;
		try
		{
			using (TcpClient client = new TcpClient())
			{
				if (!client.ConnectAsync(ServiceHost, ServicePort).Wait(1000))
					throw new IOException("no answer");
				client.ReceiveTimeout = 3000;
				NetworkStream stream = client.GetStream();
				StreamWriter writer = new StreamWriter(stream);
				writer.WriteLine(line);
				writer.Flush();
				string answer = new StreamReader(stream).ReadLine();
				offline = false;
				if (answer == null || !answer.StartsWith("OK"))
					return null;
				return answer.Length > 3 ? answer.Substring(3) : "";
			}
		}
		catch (Exception e)
		{
			if (!offline)
				Debug.Log("Service unreachable, playing offline: " + e.GetBaseException().Message);
			offline = true;
			return null;
		}
	}

	/// <summary>
	/// Loads the scene after the current one in the build order, once it can be loaded.
	/// </summary>
	public IEnumerator LoadNextLevel()
	{
		int next = Application.loadedLevel + 1;
		while (!Application.CanStreamedLevelBeLoaded(next))
			yield return null;
		Application.LoadLevel(next);
	}
}
