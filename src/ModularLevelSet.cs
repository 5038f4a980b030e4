using UnityEngine;

/// <summary>
/// A set of levels sold as one store item; setId is the set named by each level in the level
/// table. A locked set shows its button on the map.
/// </summary>
[System.Serializable]
public class ModularLevelSet
{
	public string setId;
	public int itemId;
	public bool unlocked;
	public Vector2 buttonPosition;
	public Texture2D lockedButton;
	public Texture2D lockedHover;
}
