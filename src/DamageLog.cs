using System.Collections.Generic;

/// <summary>The damage dealt this mission, by target name, and by the sides that dealt it.</summary>
public static class DamageLog
{
	public static readonly Dictionary<string, float> ToTarget = new Dictionary<string, float>();
	public static readonly Dictionary<Allegiance, float> BySide = new Dictionary<Allegiance, float>();

	public static void Record(DamageSource d, Target t, float amount) {
		float had;
		ToTarget.TryGetValue(t.name, out had);
		ToTarget[t.name] = had + amount;
		BySide.TryGetValue(d.side, out had);
		BySide[d.side] = had + amount;
	}
}
