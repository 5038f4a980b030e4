// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

/// <summary>
/// Settings shared by every window: the skin, window ids, and the mouse's scaling for looking
/// around.
/// </summary>
public static class MuseWinSettings
{
	/// <summary>The game's GUI skin, given to the library at start.</summary>
	public static GUISkin PrimarySkin;

	public static Vector2 mouseScaling = Vector2.one;

	private static int nextWinId = 1000;

	/// <summary>A new window id on every read.</summary>
	public static int NextWinId { get { return nextWinId++; } }
}
