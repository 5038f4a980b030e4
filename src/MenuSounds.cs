using UnityEngine;

/// <summary>
/// The menus' click sounds, played through one source on this object.
/// </summary>
public class MenuSounds : MonoBehaviour
{
	public static MenuSounds Instance;

	public AudioClip click;
	public AudioClip smallClick;

	private AudioSource source;

	void Awake()
	{
		Instance = this;
		source = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
	}

	public void PlayClick()
	{
		source.PlayOneShot(click);
	}

	public void PlaySmallClick()
	{
		source.PlayOneShot(smallClick);
	}
}
