/*
 * Rocks the ship by the sway angles scaled by a sine of time. It also bobs the ship 25 units above
 * and below its start position, one cycle about every 25 seconds.
 */
using UnityEngine;

public class ShipMotion : MonoBehaviour {
	
	public Vector3 sway = Vector3.zero;
	
	private Vector3 initialP ;
	private Transform me;
	private Quaternion originalRotation;
	
	private Transform attachedPlayer;
	
	void Awake() {
		me = transform;	
		initialP = me.position;
		originalRotation = me.rotation;
	}
		
	void FixedUpdate() {
		
		float offset = Random.value;

		me.localRotation = originalRotation * Quaternion.Euler(sway * Mathf.Sin(Time.time));
		me.position  = initialP + new Vector3(0, 25 * Mathf.Sin(0.25f * Time.time),0);
	}
}
