using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's airship. At the start it fits each gun mount with the gun the campaign chose for
/// that mount on this level, then tells every object that the ship has loaded; it gets under way
/// when the mission starts. When its hull is
/// destroyed every part of the ship hears OnShipDeath and burns down, and then the mission ends.
/// </summary>
public class ShipManager : MonoBehaviour
{
	public static ShipManager Instance;

	public float forwardSpeed = 25f;
	/// <summary>The gun prefabs in the order of Guns.Type.</summary>
	public GameObject[] gunPrefabs;
	/// <summary>The part whose destruction brings the ship down.</summary>
	public Target hull;
	public CargoBay cargo;
	public RepairPoint[] repairPoints;
	/// <summary>The server time of the ship's last update from the network, in microseconds.</summary>
	public long lastRemoteUpdate;

	bool underway, dead;

	public float ForwardSpeed {
		get { return underway && !dead ? forwardSpeed : 0f; }
	}

	void Awake() {
		Instance = this;
		if (cargo == null)
			cargo = GetComponentInChildren(typeof(CargoBay)) as CargoBay;
		if (repairPoints == null || repairPoints.Length == 0)
			repairPoints = GetComponentsInChildren<RepairPoint>();
	}

	IEnumerator Start() {
		IDictionary<Guns.Location, Guns.Type> guns = Campaign.Instance != null ? Campaign.Instance.GetGuns(Application.loadedLevelName) : null;
		foreach (GunMount mount in GetComponentsInChildren<GunMount>()) {
			Guns.Type type = Campaign.StandardGun;
			if (guns != null && guns.ContainsKey(mount.location))
				type = guns[mount.location];
			mount.Initialize(gunPrefabs[(int)type]);
		}
		// The guns wake during this frame; the mission starts on the next.
		yield return 0;
		foreach (GameObject go in FindObjectsOfType(typeof(GameObject)))
			go.SendMessage("OnShipLoaded", SendMessageOptions.DontRequireReceiver);
	}

	void OnMissionStart() {
		underway = true;
	}

	/// <summary>Once the hull is gone every part burns down, and with the last of them the mission ends.</summary>
	void Update() {
		if (!dead && hull != null && hull.life <= 0) {
			dead = true;
			BroadcastMessage("OnShipDeath", SendMessageOptions.DontRequireReceiver);
		}
		if (dead && MissionManager.Instance != null && !MissionManager.Instance.MissionComplete) {
			foreach (Target part in GetComponentsInChildren<Target>())
				if (part.life > 0)
					return;
			MissionManager.Instance.EndMission();
		}
	}
}
