/*
 * Tests the ship's bob and sway, sway around a start rotation, recovery from a fall and texture
 * frame animation. Each test builds its component with Make and a setup callback, then steps the
 * engine and compares positions and rotations within a tolerance.
 */
using UnityEngine;
using Xunit;

public class MotionTests : EngineTest
{
	/// <summary>
	/// Vectors pass when they lie within a thousandth of a unit of each other.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) { Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual); }
	/// <summary>
	/// Rotations pass when they differ by less than a hundredth of a degree.
	/// </summary>
	static void Near(Quaternion expected, Quaternion actual) { Assert.True(Quaternion.Angle(expected, actual) < 0.01f, expected + " != " + actual); }

	[Fact]
	public void ShipMotionBobsAndSwaysWithFixedTime()
	{
		ShipMotion ship = Make<ShipMotion>(new Vector3(5, 100, 0), s => s.sway = new Vector3(10, 0, 5));
		EngineHost.Step(90);
		float t = Time.fixedTime;
		Assert.True(t > 1.4f);
		// For t = 1.5, sin(0.375) is about 0.366, so y would be about 109.2.
		Near(new Vector3(5, 100 + 25 * Mathf.Sin(0.25f * t), 0), ship.transform.position);
		Near(Quaternion.Euler(new Vector3(10, 0, 5) * Mathf.Sin(t)), ship.transform.localRotation);
	}

	[Fact]
	public void SwaySwingsAroundItsStartRotation()
	{
		Sway sway = Make<Sway>(Vector3.zero, s =>
		{
			s.sway = new Vector3(0, 20, 0);
			s.speed = 2f;
			s.transform.localRotation = Quaternion.Euler(0, 45, 0);
		});
		EngineHost.Step(30);
		Near(Quaternion.Euler(0, 45, 0) * Quaternion.Euler(new Vector3(0, 20, 0) * Mathf.Sin(Time.time * 2f)), sway.transform.localRotation);
	}

	class FallListener : MonoBehaviour
	{
		public int stops;
		public float heightAtStop;
		/// <summary>
		/// Counts StopFall calls and records the height at each one.
		/// </summary>
		void StopFall() { stops++; heightAtStop = transform.position.y; }
	}

	[Fact]
	public void FallRecoveryStopsTheFallAndRestoresTheStart()
	{
		// With a trigger height of 0, the start at y 50 causes no stop, but the move to y -10
		// causes one stop and a return to the start.
		FallRecovery fall = Make<FallRecovery>(new Vector3(1, 50, 2), f => f.triggerHeight = 0f);
		FallListener listener = fall.gameObject.AddComponent<FallListener>();
		EngineHost.Step(5);
		Assert.Equal(0, listener.stops);
		fall.transform.position = new Vector3(30, -10, 2);
		EngineHost.Step(5);
		Assert.Equal(1, listener.stops);
		Assert.Equal(-10f, listener.heightAtStop);
		Assert.Equal(new Vector3(1, 50, 2), fall.transform.localPosition);
	}

	class Animator : MonoBehaviour
	{
		public TextureSequence frames = new TextureSequence();
		void Start() { StartCoroutine(frames.Animate()); }
	}

	[Fact]
	public void TextureSequenceAdvancesWrapsAndStopsAfterTheCurrentWait()
	{
		Texture a = new Texture(), b = new Texture(), c = new Texture();
		Animator anim = Make<Animator>(Vector3.zero, x =>
		{
			x.frames.sequence = new[] { a, b, c };
			x.frames.timePerFrame = 0.5f;
		});
		EngineHost.Seconds(0.25f);
		Assert.Same(a, anim.frames.Current);
		EngineHost.Seconds(0.5f);
		Assert.Same(b, anim.frames.Current);
		// At 0.5 s a frame, three frames take 1.5 s, so at 1.6 s the index has wrapped to 0.
		EngineHost.Seconds(0.85f);
		Assert.Equal(0, anim.frames.Index);
		anim.frames.Stop();
		EngineHost.Seconds(1.5f);
		// After Stop the wait already under way still ends and moves the index to 1, then the
		// sequence advances no further.
		Assert.Equal(1, anim.frames.Index);
	}
}
