// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

/// <summary>
/// Small maths helpers.
/// </summary>
public static class MathLib
{
	public static int Clamp(int value, int min, int max) {
		return value < min ? min : value > max ? max : value;
	}

	public static float Clamp(float value, float min, float max) {
		return value < min ? min : value > max ? max : value;
	}

	public static float Clamp01(float value) {
		return Clamp(value, 0f, 1f);
	}

	public static void RefClamp(ref float value, float min, float max) {
		value = Clamp(value, min, max);
	}

	public static Vector3 Lerp3(Vector3 from, Vector3 to, float t) {
		return Vector3.Lerp(from, to, t);
	}

	public static Color LerpColor(Color from, Color to, float t) {
		return Color.Lerp(from, to, t);
	}

	/// <summary>Eases from start to end: slow at both ends (smoothstep).</summary>
	public static float Hermite(float start, float end, float t) {
		return Mathf.Lerp(start, end, t * t * (3f - 2f * t));
	}
}
