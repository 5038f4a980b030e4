using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The sky and the sun, the ship's motion, the music and the sound effects.</summary>
public class EnvironmentTests : PlayerTest
{
	static Color Minus(Color a, Color b) { return new Color(a.r - b.r, a.g - b.g, a.b - b.b, a.a - b.a); }

	static void Near(Color expected, Color actual)
	{
		Assert.True(Mathf.Abs(expected.r - actual.r) + Mathf.Abs(expected.g - actual.g) + Mathf.Abs(expected.b - actual.b) < 0.03f, expected + " / " + actual);
	}

	[Fact]
	public void TheSunCrossesTheSkyFadesAtNightAndComesBackAtDawn()
	{
		SkyManager sky = Make<SkyManager>(Vector3.zero);
		Color ambient = sky.Phase.ambientLight, horizon = new Color(1f, 0.5f, 0.3f, 1f), zenith = Color.white;
		CelestialLight sun = Make<CelestialLight>(Vector3.zero, c =>
		{
			c.gameObject.AddComponent<Light>();
			c.cycleTime = 20f; c.sleepTime = 20f; c.fadeTime = 4f; c.horizonColor = horizon; c.zenithColor = zenith;
		});
		Light light = sun.GetComponent<Light>();
		// A quarter through the day: zenith colour, the sun 61.9 degrees up the Hermite arc.
		EngineHost.Seconds(5f);
		Near(Minus(zenith, ambient), light.color);
		Assert.InRange(sun.transform.eulerAngles.x, 61.5f, 62.3f);
		// Two seconds into the night: half faded, still on; at the fourth second, off.
		EngineHost.Seconds(17f);
		Near(Minus(horizon * 0.5f, ambient), light.color);
		Assert.True(light.enabled);
		EngineHost.Seconds(1.5f);
		Assert.False(light.enabled);
		// Two and a half seconds before dawn: back on, three eighths of the way up.
		EngineHost.Seconds(14f);
		Assert.True(light.enabled);
		Near(Minus(horizon * 0.375f, ambient), light.color);
	}

	[Fact]
	public void TheShipBobsAndItsSailSways()
	{
		ToMission();
		Transform model = GameObject.Find("model").transform, sail = GameObject.Find("sail").transform;
		Seconds(6f);
		Assert.Equal(25f * Mathf.Sin(0.25f * Time.fixedTime), model.position.y, 1);
		Assert.True(Mathf.Abs(sail.localEulerAngles.z) > 0.1f);
	}

	[Fact]
	public void MusicPlaysFadesRunsASequenceAndPausesWithTheGame()
	{
		ToMission();
		Seconds(1f);
		AudioSource music = GameObject.Find("Music").GetComponent<AudioSource>();
		Assert.Equal("mission theme (placeholder)", music.clip.name);
		Assert.True(music.isPlaying);
		Assert.Equal(1f, music.volume);

		MusicManager.Play(1);
		Seconds(0.25f);
		Assert.Equal("mission theme (placeholder)", music.clip.name);
		Assert.InRange(music.volume, 0.45f, 0.55f);
		Seconds(0.5f);
		Assert.Equal("battle theme (placeholder)", music.clip.name);
		Seconds(0.6f);
		Assert.Equal(1f, music.volume);
		MusicManager.Play("battle theme (placeholder)");
		Frames(2);
		Assert.Equal(1f, music.volume);

		// A sequence plays its tracks in turn; a Stop during it ends it.
		MusicManager.PlaySequence(new[] { 0, 1 });
		Seconds(1f);
		Assert.Equal("mission theme (placeholder)", music.clip.name);
		Assert.False(music.loop);
		MusicManager.Stop();
		Fly(95f);
		Assert.False(music.isPlaying);
		MusicManager.Play(1);
		Seconds(1f);
		Assert.True(music.loop && music.isPlaying);

		// The game paused, the music pauses; the options' volume applies.
		EngineHost.SetButton("Escape", true);
		Frames(3);
		Assert.False(music.isPlaying);
		Press("[label]");
		EngineHost.SetButton("Escape", false);
		Frames(2);
		Assert.True(music.isPlaying);
		MusicManager.Instance.MusicVolume = 0.5f;
		Seconds(1f);
		Assert.Equal(0.5f, music.volume, 2);
	}

	[Fact]
	public void SoundEffectsPlayFromAPool()
	{
		SoundEffects pool = Make<SoundEffects>(Vector3.zero);
		AudioClip bang = AudioClip.Create("bang", 44100, 1, 44100, false);
		AudioSource first = SoundEffects.PlayOneShot(bang, new Vector3(1, 2, 3), 0.5f, 2f);
		Assert.True(first.isPlaying);
		Assert.Equal(new Vector3(1, 2, 3), first.transform.position);
		Assert.Equal("bang", first.name);
		AudioSource second = SoundEffects.PlayOneShot(bang, Vector3.zero, 1f, 1f);
		Assert.NotSame(first, second);
		EngineHost.Seconds(1.1f);
		Assert.Null(first.clip);
		Assert.False(first.gameObject.activeSelf);
		Assert.Same(first, SoundEffects.PlayOneShot(bang, Vector3.zero, 1f, 1f));
	}
}
