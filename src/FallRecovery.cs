/*
 * When the object drops below triggerHeight in world space, sends StopFall to its own components
 * and returns it to its starting local position.
 */
using UnityEngine;

public class FallRecovery : MonoBehaviour {
	public float triggerHeight;

	private Transform me;
	private Vector3 start;

	public int shipLayer;
	
	void Awake () {
		me = transform;
		start = me.localPosition;
	}
	
	void FixedUpdate () {
		if(me.position.y < triggerHeight){
			SendMessage("StopFall", SendMessageOptions.DontRequireReceiver);
			me.localPosition = start;
		}
	}
}
