/*
 * Makes a dying object tumble and then removes it. OnDeath turns the rigidbody into a falling,
 * non-colliding body and picks a random force and an off-centre point to apply it at, and Update
 * applies that force each frame while dying. After half a second OnDeath hides every child mesh
 * and schedules Cleanup, which stops the force and smoke and destroys the object destroyAfter
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class DeathSpiral : MonoBehaviour {
	public float destroyAfter = 2f;
	public float deathForceMaxMagnitude = 10f;
	public float deathForceDistance = 10f;

	public bool dying;
	private Vector3 deathForce;
	private Vector3 deathForcePoint;

	private Transform me;


	public void Awake() {
		me = transform;
	}
	
	public IEnumerator OnDeath() {
		
		dying = true;
		
		if( rigidbody ) {
			rigidbody.useGravity = true;
			rigidbody.isKinematic = false;
			rigidbody.detectCollisions = false;
			
			deathForce = Random.insideUnitSphere * deathForceMaxMagnitude;
			deathForcePoint = Random.insideUnitSphere * deathForceDistance;
			// Fixing y puts the push point deathForceDistance above the object, so the force also
			// spins it.
			deathForcePoint.y = deathForceDistance;			
		}
		
		yield return new WaitForSeconds(.5f);

		Component[] rends = GetComponentsInChildren( typeof(MeshRenderer));
		int numRends = rends.Length;
		for( int i = 0; i < numRends; i++) {
			MeshRenderer rend = (MeshRenderer) rends[i];
			rend.enabled = false;
		}
		
		Invoke("Cleanup",destroyAfter);
	}
	
	public void Update() {
		if( dying && rigidbody ) {
			rigidbody.AddForceAtPosition( deathForce, me.position + deathForcePoint );
		}
	}
	
	public void Cleanup() {
		dying = false;
		
		SmokingTarget smoke = GetComponentInChildren(typeof(SmokingTarget)) as SmokingTarget;
		if( smoke != null ) {
			smoke.enabled = false;
		}
		
		if( rigidbody ) {
			rigidbody.velocity = Vector3.zero;
			rigidbody.useGravity = false;	
		}
		Destroy(gameObject, destroyAfter);
	}
}
