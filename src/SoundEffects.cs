/*
 * Plays one-shot clips at world positions from a pool of AudioSources that are reused, not
 * destroyed. A source is free while its clip is null; PlayOneShot claims one and a coroutine nulls
 * its clip and deactivates its object once the clip's length has passed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoundEffects : MonoBehaviour {
	private static SoundEffects Instance;
	
	private List<AudioSource> soundObjects = new List<AudioSource>();
	
	void Awake() {
		Instance = this;
	}
	
	
	public static AudioSource PlayOneShot( AudioClip clip, Vector3 position, float volume, float rolloff ) {
		// With no awakened instance nothing plays and null is returned.
		if( Instance) {
			AudioSource source = GetSoundObject( clip.name );
			source.transform.position = position;
			source.clip = clip;
			source.volume = volume;
			source.rolloffFactor = rolloff;
			source.Play();
			Instance.StartCoroutine(DisableObject( source, clip.length ));
			return source;
		}
		
		return null;
	}
	
	public static AudioSource GetSoundObject( string nm ) {
		AudioSource source = null;
		foreach( AudioSource src in Instance.soundObjects ) {
			// Null list entries are skipped and stay in the pool.
			if( src == null ) 
				continue;
			if( src.clip == null ) {
				source = src;
				source.gameObject.active = true;
				source.gameObject.name = nm;
				break;
			}
		}
		
		if( source == null ) {
			
			GameObject newObj = new GameObject( nm );
			source = newObj.AddComponent(typeof(AudioSource)) as AudioSource;
			
			Instance.soundObjects.Add( source );
		}
		// Reset so a reused source starts from default settings, not the last caller's.
		source.pitch = 1.0f;
		source.volume = 1.0f;
		source.minVolume = 0.0f;
		source.maxVolume = 1.0f;
		source.loop = false;
		
		return source;
		
	}
	
	private static IEnumerator DisableObject( AudioSource source, float time ) {
		yield return new WaitForSeconds( time );
		GameObject go = source.gameObject;
		source.clip = null;
		go.name = "UnusedSound";
		go.active = false;
	}
}
