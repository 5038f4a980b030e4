// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;
using MuseBase.Multiplayer.Messages;

namespace MuseBase.Multiplayer.Unity
{
	public delegate void PlayerRejectedHandler(MusePlayer player, MusePlayer.KickReason reason);

	/// <summary>
	/// This machine's part in multiplayer: the local player, the line to the server and the
	/// server's clock. It lives across scenes while a player is online.
	/// </summary>
	public class MuseMultiplayerClient : MonoBehaviour
	{
		public static MuseMultiplayerClient Instance;

		public MusePlayer Player;
		public ServerConnection Client;
		public event PlayerRejectedHandler onPlayerRejected;

		/// <summary>The server's clock in microseconds, as last heard.</summary>
		public long ServerTime {
			get { return Client != null ? Client.ServerTime : 0; }
		}

		void Awake() {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}
}
