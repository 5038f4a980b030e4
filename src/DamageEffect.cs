/*
 * Bends and spins a transform in proportion to the Target's lost life, and turns it back toward
 * its starting facing once life is full again.
 */
using UnityEngine;

public class DamageEffect : MonoBehaviour {
	public Transform affected;
	public Vector3 fixedRotation;
	public Vector3 rotationPerSecond;

	private Quaternion baseRotation;
	private Quaternion appliedSpin = Quaternion.identity;
	private Target target;

	void Awake(){
		target = GetComponent(typeof(Target)) as Target;
		baseRotation = affected.localRotation;
	}
	
	void FixedUpdate () {
		if(target.NormalizedLife < 1){
			float damages = 1 - target.NormalizedLife;
			// At life 0.75, damages is 0.25, so a quarter of fixedRotation is applied and the spin
			// rate is a quarter of rotationPerSecond; the spin keeps accumulating in appliedSpin.
			Quaternion fixer = Quaternion.Euler(MathLib.Lerp3(Vector3.zero, fixedRotation, damages));
			appliedSpin *= Quaternion.Euler(MathLib.Lerp3(Vector3.zero, rotationPerSecond, damages) * Time.deltaTime);
			affected.localRotation = baseRotation * appliedSpin * fixer;
		}else{
			if(affected.localRotation != baseRotation){
				// Turns toward the base facing, in the parent's space, by at most 0.25 radians per
				// step.
				Quaternion parent = affected.parent != null ? affected.parent.rotation : Quaternion.identity;
				affected.forward = Vector3.RotateTowards(affected.forward, parent * baseRotation * Vector3.forward, 0.25f, 0.1f);
			}
		}
	}
}
