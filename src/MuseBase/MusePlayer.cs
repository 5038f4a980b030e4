// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

namespace MuseBase.Multiplayer
{
	/// <summary>One player of a lobby or game; player 1 hosts.</summary>
	public class MusePlayer
	{
		public enum KickReason { PLAYER_KICK, GAME_FULL, SERVER_DC }

		public long UserId;
		public string UserName = "";
		public int playerNumber;
		/// <summary>The player has loaded the level and started.</summary>
		public bool Started;
		public Texture icon;
		public MuseGames.UserInfo User;

		public override string ToString() {
			return playerNumber + ": " + UserName + " (" + UserId + ")";
		}
	}
}
