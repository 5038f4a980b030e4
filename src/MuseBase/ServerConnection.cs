// Written for this build in place of the maker's library, which the repository lacks.

namespace MuseBase.Multiplayer.Messages
{
	/// <summary>The line to the multiplayer server: the round trip and the server's clock as last measured.</summary>
	public class ServerConnection
	{
		/// <summary>Milliseconds for a message to the server and back.</summary>
		public int Ping;
		public long ServerTime;
	}
}
