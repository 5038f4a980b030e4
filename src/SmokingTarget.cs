using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Smoke from damaged parts: each registered Target below smokeBelow of its life puffs smoke at
/// its damage centre, more often the more it is hurt; Emit makes one puff.
/// </summary>
public class SmokingTarget : MonoBehaviour
{
	public GameObject puff;
	public float smokeBelow = 0.5f;
	public float puffsPerSecond = 4f;
	public float puffLife = 2f;

	readonly List<Target> targets = new List<Target>();

	public void AddTarget(Target t) {
		if (!targets.Contains(t))
			targets.Add(t);
	}

	public void RemoveTarget(Target t) {
		targets.Remove(t);
	}

	public void Emit(Vector3 position, Transform source, Target t) {
		if (puff == null)
			return;
		GameObject p = Instantiate(puff, position, Quaternion.identity) as GameObject;
		p.name = t.name + " smoke";
		Destroy(p, puffLife);
	}

	void Update() {
		foreach (Target t in targets.ToArray()) {
			float hurt = smokeBelow - t.NormalizedLife;
			if (hurt > 0 && Random.value < hurt / smokeBelow * puffsPerSecond * Time.deltaTime)
				Emit(t.transform.TransformPoint(t.damageEmissionCenter), t.transform, t);
		}
	}
}
