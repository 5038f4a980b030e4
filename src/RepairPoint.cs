using UnityEngine;

/// <summary>
/// A place on the ship where the player mends one part. Standing at it while the part is damaged
/// shows the use prompt; holding Fire1 there counts TimeToRepair down from repairTime on the
/// HUD's repair meter, and at zero the part's life is restored. Letting go or walking off stops
/// the repair and starts the count again.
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
	bool touching, prompting;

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
		bool prompt = touching && Damaged;
		if (prompt != prompting) {
			prompting = prompt;
			if (prompt)
				SpriteHUD.Instance.ShowUseRepair();
			else
				SpriteHUD.Instance.HideUseRepair();
		}
		if (prompt && Input.GetButton("Fire1")) {
			if (Manned != this) {
				Manned = this;
				SpriteHUD.Instance.ShowRepair();
			}
			timeToRepair -= Time.deltaTime;
			if (IcarusPlayerObject.LocalPlayer != null)
				IcarusPlayerObject.LocalPlayer.myRepairTime += Time.deltaTime;
			if (timeToRepair <= 0) {
				repairTarget.SendRestore();
				AnyRepairPointUsed = true;
				StopRepair();
				SpriteHUD.Instance.StartCoroutine(SpriteHUD.Instance.ShowFullyRepaired());
			}
		} else if (Manned == this) {
			StopRepair();
		}
	}

	void StopRepair() {
		Manned = null;
		timeToRepair = repairTime;
		SpriteHUD.Instance.HideRepair();
	}
}
