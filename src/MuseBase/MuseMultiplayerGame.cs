// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

namespace MuseBase.Multiplayer.Unity
{
	/// <summary>
	/// The game being played in this scene. Its children named "1".."N" are the players' start
	/// points. Offline it has no players: the game is not a network game, and it is in progress
	/// from the start.
	/// </summary>
	public class MuseMultiplayerGame : MonoBehaviour
	{
		public static MuseMultiplayerGame Current;

		public MusePlayer[] Players = new MusePlayer[0];
		public MusePlayer LocalPlayer;
		public bool Begun;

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
		}

		/// <summary>Leaves the game: this machine plays on its own from here.</summary>
		public void LeaveGame() {
			Players = new MusePlayer[0];
			LocalPlayer = null;
			Begun = false;
		}
	}
}
