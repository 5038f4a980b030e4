using UnityEngine;

/// <summary>
/// A place on the ship where the player mends one part: standing in its trigger and holding Use
/// while the part is damaged counts TimeToRepair down from repairTime, and at zero the part is
/// restored to full life.
/// </summary>
public class RepairPoint : MonoBehaviour
{
	/// <summary>The point being repaired now, if any.</summary>
	public static RepairPoint Manned;
	/// <summary>Whether any part has been repaired in this mission.</summary>
	public static bool AnyRepairPointUsed;

	public Target repairTarget;
	public float repairTime = 11f;
	/// <summary>Below this fraction of its life the part is in danger.</summary>
	public float dangerAt = 0.25f;
	public Transform me;

	float timeToRepair;
	bool touching;

	public float TimeToRepair {
		get { return timeToRepair; }
	}

	public bool Damaged {
		get { return repairTarget != null && repairTarget.NormalizedLife < 1f; }
	}

	public bool InDanger {
		get { return repairTarget != null && repairTarget.NormalizedLife < dangerAt; }
	}

	void Awake() {
		me = transform;
		AnyRepairPointUsed = false;
		timeToRepair = repairTime;
	}

	void OnTriggerStay(Collider other) {
		if (other.CompareTag("Player"))
			touching = true;
	}

	void OnTriggerExit(Collider other) {
		if (other.CompareTag("Player"))
			touching = false;
	}

	void Update() {
		if (touching && Damaged && Input.GetButton("Use")) {
			Manned = this;
			timeToRepair -= Time.deltaTime;
			if (IcarusPlayerObject.LocalPlayer != null)
				IcarusPlayerObject.LocalPlayer.myRepairTime += Time.deltaTime;
			if (timeToRepair <= 0) {
				repairTarget.SendRestore();
				AnyRepairPointUsed = true;
				timeToRepair = repairTime;
			}
		} else if (Manned == this) {
			Manned = null;
			timeToRepair = repairTime;
		}
	}
}
