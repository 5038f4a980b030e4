/*
 * Plays music on one looping AudioSource added at Awake, with fades and pausing. Static calls
 * reach the first instance to wake; each sets canceled, and the started coroutine waits a frame,
 * clears it, and fades the current clip out before switching or stopping. Coroutines only set
 * targetVolume; Update steps fadeVolume toward it and writes it to the source.
 */
using UnityEngine;
using System.Collections;

public class MusicManager : MonoBehaviour {
	/// <summary>
	/// Only the first instance to wake is stored; static calls never reach later ones.
	/// </summary>
	private static MusicManager m;
	public float fadeSpeed = 2.0f;
	private float targetVolume = 1.0f;
	private float fadeVolume = 0.0f;
	public AudioClip[] tracks;
	private Hashtable tracksByName = new Hashtable();
	
	private AudioSource source;
	
	public float volume = 1.0f;
	
	private bool canceled;
	private bool paused;
	// Bumped by every Play, FadeOut and sequence, so a running sequence sees that it was replaced.
	private int sequence;

	public static MusicManager Instance{
		get{
			return m;
		}
	}
	
	void Awake() {
		if( m == null ) {
			m = this;
		}
		foreach( AudioClip cl in tracks ) {
			// Hashtable.Add throws on a repeated key, so two clips sharing a name abort Awake
			// here.
			tracksByName.Add( cl.name, cl );
		}
		
		source = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		source.loop = true;
		source.ignoreListenerVolume = true;
		
	}
	
	// The scene's music starts with its first track.
	void Start() {
		if( m == this && tracks.Length > 0 ) {
			FadePlay( 0 );
		}
	}
	
	public float MusicVolume{
		get{
			return volume;
		}
		set{
			// The target follows the new volume only when no fade is heading elsewhere, so a
			// running fade-out still ends at zero.
			if( targetVolume == volume )
				targetVolume = value;
			volume = value;
		}
	}
	
	public static void Play( string trackName ) {
		if( m ) {
			m.canceled = true;
			m.FadePlay( trackName );
		}
	} 
	
	public static void Play( int idx ) {
		if( m ) {
			m.canceled = true;
			m.FadePlay( idx );
		}
	}
	
	public static void Stop() {
		if( m ) {
			m.canceled = true;
			m.FadeOut();
		}
	}
	
	public static void PlaySequence( int[] indices ) {
		if( m ) {
			m.canceled = true;
			m.StartCoroutine( m.InnerPlaySequence( indices ) );	
		}
	}
	
	public void FadePlay( string trackName ) {
		if( tracksByName.Contains( trackName ) ) {
			canceled = true;
			sequence++;
			StartCoroutine( "InnerPlay", tracksByName[ trackName ] as AudioClip );
		}
	}
	
	public void FadePlay( int idx ) {
		if( idx >= 0 && idx < tracks.Length ) {
			canceled = true;
			sequence++;
			StartCoroutine( "InnerPlay", tracks[ idx ] );
		}
	}
	
	public void FadeOut() {
		sequence++;
		StartCoroutine( "InnerStop" );
	}
	
	private IEnumerator InnerPlaySequence( int[] indices ) {
		int mine = ++sequence;
 		// InnerStop clears canceled after one frame, so a Play or Stop call during this fade-out
 		// drops the whole sequence; one during a track ends it after that track's wait.
 		yield return StartCoroutine(InnerStop());
		if( !canceled && mine == sequence ) {
			targetVolume = volume;
			source.loop = false;
			
			for( int i = 0; i < indices.Length; ++i ) {
				if( mine != sequence ) {
					source.loop = true;
					yield break;
				}
				
				if( source.isPlaying )
					source.Stop();
				
				// An index outside tracks throws here and ends the coroutine.
				source.clip = tracks[ indices[i] ];
				source.Play();
				paused = false;
				if( i != indices.Length - 1 && !canceled ) {
					yield return new WaitForSeconds( source.clip.length );
				}
			}
			
			source.loop = true;
		} else {
			Debug.Log("Play sequence canceled");
		}
	}
	
	private IEnumerator InnerStop() { 
		// Waiting one frame lets any older fade loop see canceled as true and quit before it is
		// cleared.
		yield return 0;
		canceled = false;
		
		if( source.isPlaying ) {
			fadeVolume = volume;
			targetVolume = 0.0f;
			while( fadeVolume > 0.0f && !canceled )
				yield return 0;
			source.Stop();
		}
	}
	
	
	private IEnumerator InnerPlay( AudioClip track ) {
		// Requesting the clip already playing just clears canceled and leaves playback alone.
		if( source.isPlaying && source.clip == track ) {
			yield return 0;
			canceled = false;
			yield break;
		}
		
		yield return 0;
		canceled = false;
		
		if( source.isPlaying ) {
			targetVolume = 0.0f;
			while( fadeVolume > 0.0f && !canceled )
				yield return 0;
			source.Stop();
		}
		
		source.clip = track;
		source.Play();
		fadeVolume = 0.0f;
		source.volume = 0.0f;
		targetVolume = volume;
		paused = false;
	}
	
	public void Update() {
		if( fadeVolume != targetVolume ) {
			// Each frame moves at most deltaTime times fadeSpeed: with 2.0 and 0.02 s frames that
			// is 0.04, so 0 to 1 takes 0.5 s.
			fadeVolume += MathLib.Clamp( targetVolume - fadeVolume, -Time.deltaTime * fadeSpeed, Time.deltaTime * fadeSpeed );
			source.volume = fadeVolume;
		}
		
		// Playback pauses while time is stopped and resumes when it runs again.
		if( Time.timeScale == 0 && source.isPlaying ) {
			source.Pause();
			paused = true;
		} else if( Time.timeScale > 0 && paused ) {
			source.Play();
			paused = false;
		}
	}
}
