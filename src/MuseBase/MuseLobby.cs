// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

namespace MuseBase.Multiplayer
{
	/// <summary>
	/// A lobby as the server lists it: its key, title, kind, privacy, whether its game is on, its
	/// map (an index into the client's availableLevels), its players and open slots.
	/// </summary>
	public class MuseLobby
	{
		public long uniqueKey;
		public string lobbyName = "";
		public bool isQuick, isPrivate, inGame;
		public int level;
		public int openSlots;
		internal bool started;
		internal MusePlayer[] players = new MusePlayer[0];
		internal float shownAt = float.NegativeInfinity;

		/// <summary>The lobby is on screen: the client keeps the list it is in up to date.</summary>
		public void MarkRelevant() {
			shownAt = Time.realtimeSinceStartup;
		}
	}
}
