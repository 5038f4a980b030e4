using UnityEngine;

/// <summary>
/// What a shot does to the Target it hits: flat damage plus a fraction of the target's full life.
/// Only the copy this machine simulates does damage; the shot is used up by its first hit.
/// </summary>
public class DamageSource : MonoBehaviour
{
	public Allegiance side = Allegiance.Icarus;
	public float damage = 10f;
	public float percentDamage;
	public bool showHitsInHUD;
	public bool localObject = true;
	public bool destroyOnHit = true;

	void SetLocal(bool local) {
		localObject = local;
	}

	void OnHit() {
		if (destroyOnHit)
			Destroy(gameObject);
	}
}
