using UnityEngine;

/// <summary>
/// Launches copies of its prefab from its own place, up to spread units off it: one per Spawn(), or one each time it has
/// recharged while spawn is set. Each copy hears where it came from (SetSpawnSource), its target
/// (SetSpawnTarget) and whether this machine simulates it (SetLocal), takes the launch speed on its
/// rigidbody, and this object and those above it hear OnSpawn(copy).
/// </summary>
public class SpawnPoint : MonoBehaviour
{
	public GameObject prefab;
	public Transform defaultTarget;
	public bool spawn;
	public float rechargeTime = 0.1f;
	public float launchSpeed;
	public float spread;
	/// <summary>Seconds a copy lives; 0 keeps it.</summary>
	public float lifetime;
	public bool localObject = true;

	float recharge;

	public float RechargeTime {
		get { return recharge; }
	}

	void SetLocal(bool local) {
		localObject = local;
	}

	void Update() {
		if (recharge > 0)
			recharge -= Time.deltaTime;
		if (spawn && recharge <= 0)
			Spawn();
	}

	public void Spawn() {
		recharge = rechargeTime;
		Vector3 at = transform.position + Random.insideUnitSphere * spread;
		GameObject copy = Instantiate(prefab, at, transform.rotation) as GameObject;
		copy.SendMessage("SetSpawnSource", transform, SendMessageOptions.DontRequireReceiver);
		if (defaultTarget != null)
			copy.SendMessage("SetSpawnTarget", defaultTarget, SendMessageOptions.DontRequireReceiver);
		copy.BroadcastMessage("SetLocal", localObject, SendMessageOptions.DontRequireReceiver);
		if (copy.GetComponent<Rigidbody>() != null)
			copy.GetComponent<Rigidbody>().velocity = transform.forward * launchSpeed;
		if (lifetime > 0)
			Destroy(copy, lifetime);
		SendMessageUpwards("OnSpawn", copy, SendMessageOptions.DontRequireReceiver);
	}
}
