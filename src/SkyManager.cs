using UnityEngine;

/// <summary>The level's sky: its phase gives the ambient light that the sun's colour is set against.</summary>
public class SkyManager : MonoBehaviour
{
	[System.Serializable]
	public class SkyPhase
	{
		public Color ambientLight = new Color(0.2f, 0.2f, 0.25f, 1f);
	}

	public SkyPhase Phase = new SkyPhase();
}
