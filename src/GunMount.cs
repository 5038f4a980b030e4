/*
 * Spawns a gun prefab at the mount's pose as a sibling under the same parent and wires the gun's
 * seat back to this mount and its network object. It also places a dismounting player at
 * dismountPoint.
 */
using UnityEngine;
using MuseBase.Multiplayer.Unity;

public class GunMount : MonoBehaviour {
	public Guns.Location location;

	private GameObject currentGun;

	public Vector3 dismountPoint;

	public void DismountPlayer(Transform player){
		// Puts the player one unit above dismountPoint, which is given in the mount's local space.
		player.position = transform.TransformPoint(dismountPoint + Vector3.up);
	}

	public void Initialize(GameObject gun){
		if(enabled){
			if(currentGun){
				Destroy(currentGun);
			}
			currentGun = Instantiate(gun, transform.position, transform.rotation) as GameObject;
			currentGun.name = name + "_" + gun.name;
			currentGun.BroadcastMessage("SetGunName", currentGun.name);
			currentGun.transform.parent = transform.parent;
			GunSeat seat = currentGun.GetComponentInChildren(typeof(GunSeat)) as GunSeat;
			// Port and aft mounts widen the seat's yaw limit by 30 and 45 degrees.
			if(location == Guns.Location.Port){
				seat.maxAngles.y += 30;
			}else if(location == Guns.Location.Aft){
				seat.maxAngles.y += 45;
			}
			MuseRemoteObject remote = GetComponent<MuseRemoteObject>();
			seat.remote = remote;
			seat.mountPoint = this;
			
			// Disabling the mount makes any later Initialize call do nothing.
			enabled = false;
		}
	}

	public void OnDrawGizmosSelected(){		
		Gizmos.color = Color.yellow;
		Gizmos.DrawRay (transform.position, transform.forward * 5);
		Gizmos.DrawSphere(transform.position, 0.5f);
		
		Color darkOrange = new Color(1, 0.5f, 0, 1f);
		Gizmos.color = darkOrange;
		Gizmos.DrawSphere(transform.TransformPoint(dismountPoint), 0.5f);
	}
}
