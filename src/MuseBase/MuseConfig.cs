// Written for this build in place of the maker's library, which the repository lacks.
using System.Collections;
using UnityEngine;

/// <summary>
/// The game's configuration and start-up sequence.
/// </summary>
public class MuseConfig
{
	public static readonly MuseConfig Instance = new MuseConfig();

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
