/*
 * Keeps one object across scene loads that merges translation JSON into Strings and refreshes the
 * cached fields on its next Update.
 */
using UnityEngine;

public class TranslationManager : MonoBehaviour
{
	bool changed;

	void Awake ()
	{
		DontDestroyOnLoad (this.gameObject);
	}

	public void SetTranslation (string json)
	{
		Strings.UpdateStrings (json);
		changed = true;
	}
	
	public void Update ()
	{
		if (changed) {
			Strings.DoStrings ();
			changed = false;
		}
	}
}
