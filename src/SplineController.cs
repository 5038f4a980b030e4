using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Moves this object (the menu's camera) along a path through the children of a root object, in
/// the order of their names, over a duration. Positions follow a Catmull-Rom curve; the rotation
/// follows the nodes' rotations (NODE) or the curve's direction (TANGENT). With AUTO end points the
/// ends are repeated, with AUTOCLOSED the path closes on itself, and with EXPLICIT the first and
/// last nodes only shape the curve. ONCE ends at the last node and calls back; LOOP starts over.
/// </summary>
public class SplineController : MonoBehaviour
{
	public GameObject SplineRoot;
	public float Duration = 10f;
	public eOrientationMode OrientationMode = eOrientationMode.NODE;
	public eWrapMode WrapMode = eWrapMode.ONCE;
	public eEndPointsMode EndPointsMode = eEndPointsMode.AUTO;

	public delegate void OnEndCallback();

	private readonly List<Vector3> points = new List<Vector3>();
	private readonly List<Quaternion> rotations = new List<Quaternion>();
	private float elapsed;
	private bool following;
	private OnEndCallback onEnd;

	public void ChangeRoot(GameObject root, float duration)
	{
		SplineRoot = root;
		Duration = duration;
	}

	public void FollowSpline()
	{
		FollowSpline(null);
	}

	/// <summary>Starts along the root's path; onArrive runs when a ONCE path ends.</summary>
	public void FollowSpline(OnEndCallback onArrive)
	{
		points.Clear();
		rotations.Clear();
		List<Transform> nodes = new List<Transform>();
		if (SplineRoot != null) {
			foreach (Transform t in SplineRoot.transform)
				nodes.Add(t);
		}
		nodes.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		foreach (Transform t in nodes) {
			points.Add(t.position);
			rotations.Add(t.rotation);
		}
		onEnd = onArrive;
		elapsed = 0;
		following = points.Count > 0;
		if (!following && onEnd != null)
			onEnd();
	}

	void Update()
	{
		if (!following)
			return;
		elapsed += Time.deltaTime;
		float u = Duration <= 0 ? 1 : elapsed / Duration;
		if (u >= 1 && WrapMode == eWrapMode.LOOP) {
			elapsed -= Mathf.Max(Duration, 0.0001f) * Mathf.Floor(u);
			u -= Mathf.Floor(u);
		}
		Place(Mathf.Clamp01(u));
		if (u >= 1 && WrapMode == eWrapMode.ONCE) {
			following = false;
			if (onEnd != null)
				onEnd();
		}
	}

	/// <summary>Puts this object at fraction u of the path.</summary>
	private void Place(float u)
	{
		int first = EndPointsMode == eEndPointsMode.EXPLICIT && points.Count > 3 ? 1 : 0;
		int last = EndPointsMode == eEndPointsMode.EXPLICIT && points.Count > 3 ? points.Count - 2 : points.Count - 1;
		int segments = EndPointsMode == eEndPointsMode.AUTOCLOSED ? last - first + 1 : last - first;
		if (segments <= 0) {
			transform.position = points[first];
			transform.rotation = rotations[first];
			return;
		}
		float s = u * segments;
		int i = Mathf.Min(Mathf.FloorToInt(s), segments - 1);
		float f = s - i;
		int a = first + i;
		Vector3 p0 = Point(a - 1), p1 = Point(a), p2 = Point(a + 1), p3 = Point(a + 2);
		transform.position = 0.5f * (2 * p1 + (p2 - p0) * f + (2 * p0 - 5 * p1 + 4 * p2 - p3) * f * f + (3 * p1 - p0 - 3 * p2 + p3) * f * f * f);
		if (OrientationMode == eOrientationMode.NODE) {
			transform.rotation = Quaternion.Slerp(Rotation(a), Rotation(a + 1), f);
		}
		else {
			Vector3 tangent = 0.5f * ((p2 - p0) + 2 * (2 * p0 - 5 * p1 + 4 * p2 - p3) * f + 3 * (3 * p1 - p0 - 3 * p2 + p3) * f * f);
			if (tangent.sqrMagnitude > 1e-8f)
				transform.rotation = Quaternion.LookRotation(tangent);
		}
	}

	/// <summary>A node, with the ends repeated, or wrapped round on a closed path.</summary>
	private Vector3 Point(int i)
	{
		return points[Index(i)];
	}

	private Quaternion Rotation(int i)
	{
		return rotations[Index(i)];
	}

	private int Index(int i)
	{
		if (EndPointsMode == eEndPointsMode.AUTOCLOSED)
			return ((i % points.Count) + points.Count) % points.Count;
		return Mathf.Clamp(i, 0, points.Count - 1);
	}
}
