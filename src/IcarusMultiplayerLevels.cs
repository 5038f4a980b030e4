/*
 * On Awake, sets each ordered level's enabled flag to its unlocked state, skipping levels whose
 * scene name is in unusable.
 */
using UnityEngine;

public class IcarusMultiplayerLevels : MonoBehaviour
{
	public string[] unusable = new string[]{"clearskies", "darkandstormy2", "hotday2", "sunrise2"};
	
	public void Awake ()
	{
		foreach (IcarusLevel level in IcarusLevel.OrderedLevels ()) {
			if (System.Array.IndexOf (unusable, level.sceneName) == -1) {
				level.enabled = level.IsUnlocked;
			}
		}
	}
}
