// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

namespace MuseBase.Multiplayer
{
	/// <summary>
	/// A level a lobby can play: its name, its images in the level list, its scene, and whether it
	/// may be picked.
	/// </summary>
	public class MuseLevel
	{
		public string levelName;
		public Texture levelImage;
		public Texture levelImageOff;
		public string sceneName;
		public bool enabled = true;
	}
}
