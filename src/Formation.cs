using UnityEngine;

public class Formation : MonoBehaviour {
	public Vector3[] points = new Vector3[0];
	
	public GameObject[] members;

	private Transform _tform;
	public Transform Tform {
		get {
			if( !_tform ) {
				_tform = transform;
			}
			return _tform;
		}
	}
	
	/// <summary>
	/// Lays out count slots spacing apart in a V: the first at the rig, then pairs further back on
	/// either side. Members keep their slots, so it can run again with a new count.
	/// </summary>
	public void Init(int count, float spacing) {
		points = new Vector3[count];
		for( int i = 1; i < count; i++ ) {
			int rank = (i + 1) / 2;
			points[i] = new Vector3((i % 2 == 1 ? 1 : -1) * rank * spacing, 0, -rank * spacing);
		}
		GameObject[] old = members ?? new GameObject[0];
		members = new GameObject[count];
		System.Array.Copy(old, members, Mathf.Min(old.Length, count));
	}

	/// <summary>
	/// Returns the first slot whose member is null or inactive, or -1 when all are taken; members
	/// must be at least as long as points.
	/// </summary>
	public int GetEmptySlot() {
		for( int i = 0; i < points.Length; i++ ) {
			if( members[i] == null  || !members[i].active ) {
				return i;
			}
		}
		return -1;
	}
	public void AssignSlot(int slot, GameObject obj) {
		members[slot] = obj;
	}
	
	public void OnDrawGizmosSelected() {
		Gizmos.color = Color.green;
		foreach( Vector3 v in points ) {
			Gizmos.DrawSphere(transform.TransformPoint(v),1f);
		}
	}
	
	
}
