// Stand-in for the Unity engine's camera, audio, animation and quality settings (not the engine):
// they keep and report their state; nothing is seen or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float fieldOfView = 60f;

		/// <summary>View space as Unity has it: the camera looks down its negative z.</summary>
		public Matrix4x4 cameraToWorldMatrix { get { return transform.localToWorldMatrix * Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, -1)); } }
		/// <summary>Perspective projection of the screen's aspect; z is the depth in world units.</summary>
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 v = transform.InverseTransformPoint(p);
			Vector3 s = transform.lossyScale;
			v = new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z, w = h * Screen.width / Screen.height;
			return new Vector3(0.5f + 0.5f * v.x / w, 0.5f + 0.5f * v.y / h, v.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				return EngineHost.SceneObjects().Where(g => g.activeInHierarchy && g.tag == "MainCamera")
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}
	}

	public enum QualityLevel { Fastest = 0, Fast = 1, Simple = 2, Good = 3, Beautiful = 4, Fantastic = 5 }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public sealed class AudioClip : Object
	{
		float seconds;
		public float length { get { return seconds; } }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip clip = new AudioClip { seconds = (float)lengthSamples / frequency };
			clip.name = name;
			return clip;
		}
	}

	/// <summary>Plays for the clip's length in scaled time, or until stopped when looping.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f, pitch = 1f, minVolume, maxVolume = 1f, rolloffFactor = 1f;
		public bool ignoreListenerVolume;
		float startedAt = float.NaN, pausedAt = float.NaN, oneShotUntil;

		public bool isPlaying
		{
			get
			{
				if (Time.time < oneShotUntil) return true;
				if (float.IsNaN(startedAt) || !float.IsNaN(pausedAt) || clip == null) return false;
				return loop || Time.time < startedAt + clip.length;
			}
		}
		public void Play()
		{
			if (!float.IsNaN(pausedAt) && !float.IsNaN(startedAt)) startedAt += Time.time - pausedAt;
			else startedAt = Time.time;
			pausedAt = float.NaN;
		}
		public void Pause() { if (!float.IsNaN(startedAt)) pausedAt = Time.time; }
		public void Stop() { startedAt = pausedAt = float.NaN; }
		/// <summary>Plays the clip from a new object at the point, which goes when the clip ends.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (clip == null) return;
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource a = go.AddComponent<AudioSource>();
			a.clip = clip;
			a.Play();
			Object.Destroy(go, clip.length);
		}
		public void PlayOneShot(AudioClip shot)
		{
			if (shot != null) oneShotUntil = Mathf.Max(oneShotUntil, Time.time + shot.length);
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public sealed class AnimationEvent
	{
		public string functionName;
		public float time;
		public SendMessageOptions messageOptions;
	}

	public sealed class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
		readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	public sealed class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public WrapMode wrapMode;
		public int layer;
		public bool enabled;
		public float weight;
		internal float startedAt;
		public float length { get { return clip.length; } }
		/// <summary>Playing while enabled and, for a clip that ends, until its length has passed.</summary>
		internal bool Playing
		{
			get
			{
				if (!enabled) return false;
				WrapMode w = wrapMode == WrapMode.Default ? clip.wrapMode : wrapMode;
				return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever || Time.time < startedAt + clip.length;
			}
		}
	}

	/// <summary>A clip table; playing a clip stops the others of its layer.</summary>
	public class Animation : Behaviour
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }
		public void AddClip(AnimationClip clip, string name)
		{
			states.RemoveAll(s => s.name == name);
			states.Add(new AnimationState { name = name, clip = clip, wrapMode = clip.wrapMode });
		}
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.Playing; }
		public bool isPlaying { get { return states.Any(s => s.Playing); } }
		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (s == null) return false;
			foreach (AnimationState other in states.Where(o => o.layer == s.layer)) other.enabled = false;
			s.enabled = true; s.weight = 1f; s.startedAt = Time.time;
			return true;
		}
		/// <summary>No blending is shown, so a cross-fade plays the clip at once.</summary>
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void Blend(string name, float targetWeight)
		{
			AnimationState s = this[name];
			if (s == null) return;
			s.weight = targetWeight;
			if (targetWeight <= 0) s.enabled = false;
		}
		public void Stop() { foreach (AnimationState s in states) s.enabled = false; }
		public void Stop(string name) { AnimationState s = this[name]; if (s != null) s.enabled = false; }
	}

	public struct Resolution
	{
		public int width, height;
	}
}
