/*
 * On death, emits a random number of smoke puffs from the Target's SmokingTarget at points
 * scattered within explosionSize of the object.
 */
using UnityEngine;

public class DeathEffect : MonoBehaviour {
	
	
	public float explosionSize = 10f;
	public float explosionTime = 1f;
	
	public int minEmission = 10;
	public int maxEmission = 20;



	private Target targ;
	
	public void Awake() {
		targ = GetComponent(typeof(Target)) as Target;
	}
	
	public void OnDeath() {
		
		SmokingTarget smoker = targ.smoker;
		Transform me = transform;
		// The integer maximum is exclusive, so the defaults give 10 to 19 puffs.
		int count = Random.Range(minEmission, maxEmission);
		
		for( int i = 0; i < count; i++ ) {
			if( smoker != null ) {
				smoker.Emit( me.position + Random.insideUnitSphere*explosionSize, me, targ);
			}
		}
	}
}
