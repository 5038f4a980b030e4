/*
 * Draws a horizontal bar whose filled part covers a val fraction of the empty background's width.
 */
using UnityEngine;

public class MuseWidgets : MonoBehaviour {

	public static void BeginTable()
	{

	}
	
	public static void EndTable()
	{
	}
	
	public static void LifeBar(Rect bar, float val, Texture full, Texture empty)
	{
		GUI.DrawTexture(bar, empty);
		bar.width *= val;
		GUI.DrawTexture(bar, full);
	}
}
