using UnityEngine;
using System.Collections;

/// <summary>
/// Spins a prop, such as the menu's ship's wheel, when asked: degrees around its local axis over
/// spinTime seconds, slowing to a stop.
/// </summary>
public class SpinOnCommand : MonoBehaviour
{
	public Vector3 axis = Vector3.forward;
	public float degrees = 720f;
	public float spinTime = 1.5f;

	public IEnumerator Spin()
	{
		Quaternion start = transform.localRotation;
		for (float t = 0; t < spinTime; t += Time.deltaTime) {
			float eased = 1f - (1f - t / spinTime) * (1f - t / spinTime);
			transform.localRotation = start * Quaternion.AngleAxis(degrees * eased, axis);
			yield return null;
		}
		transform.localRotation = start * Quaternion.AngleAxis(degrees, axis);
	}
}
