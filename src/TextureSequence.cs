/*
 * Cycles an index through an array of textures and wraps to the first after the last. The Animate
 * coroutine advances it every timePerFrame seconds until Stop is called.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class TextureSequence {
	private int i;
	public Texture[] sequence;
	public float timePerFrame = 1.0f; // spf
	
	private bool animate = false;
	
	public Texture Current
	{
		get {
			// An empty array yields null.
			if(i < sequence.Length) {
				return sequence[i];
			} else {
				return null;
			}
		}
	}
	
	public void Advance()
	{
		++i;
		if( i >= sequence.Length)
		{
			i = 0;
		}
	}
	
	public int Index { get { return i; } }
	
	public IEnumerator Animate() 
	{
		animate = true;
		while(animate){
			yield return new WaitForSeconds(timePerFrame);
			Advance();
		}
	}
	
	public void Stop()
	{
		animate = false;
	}
}
