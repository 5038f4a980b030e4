/*
 * Fires the SpawnPoint on the same object in short bursts at a randomly chosen object carrying
 * targetTag. After startDelay seconds AutoTarget takes that SpawnPoint, switches spawning off, and
 * loops while alive. Each pass picks a target if none is held. If the target is within range and
 * ahead, or freeRotate is set, it fires one BurstFire and then pauses for a random time. With
 * freeRotate, FixAim turns the object toward the target on every frame of a burst. OnDeath and
 * OnMissionEnd clear alive, which ends both loops.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class AutoTurret : MonoBehaviour
{
    
    public Transform target;

    private Transform me;
	private RadarBlip myBlip;
	private SpawnPoint gun;
    private bool retarget;
	
	public float startDelay = 30f;
	public float minTime = 2;
    public float maxTime = 5;
    public float burstTime = .5f;
	public float range = 200f;
	public bool freeRotate;
	
	public string targetTag = "AutoTurretTarget";
	
	private bool alive = true;

    public void Start()
    { 
		me = transform;
		myBlip = GetComponent(typeof(RadarBlip)) as RadarBlip;
        StartCoroutine(AutoTarget());
		if( freeRotate ) {
			// FixAim starts before gun is found, which is why it checks gun for null.
			StartCoroutine(FixAim());
		}
    }
    
    public IEnumerator AutoTarget()
    {
		yield return new WaitForSeconds( startDelay );
		
		gun = GetComponent(typeof(SpawnPoint)) as SpawnPoint;
		gun.spawn = false;
		
		while(alive) {
            if(retarget || target == null) {
              GetTarget();            
			}
			
            if(target != null)
            {
                float targetDistance = Vector3.Distance(target.position, me.position);
                // A positive dot product means the target is in front of the forward axis. A
                // target directly behind gives a negative value, so the turret waits 0.25 s and
                // checks again.
                if (targetDistance <  range && 
					( freeRotate ||
					   (Vector3.Dot(target.position - me.position,me.forward) >  0)
					) )
                {
					
					if( !freeRotate ) {
						me.LookAt(target.position);
					}	
					
					yield return StartCoroutine(BurstFire());

                    if( !freeRotate ) {
						// Zeroing the local angles puts a fixed turret back to its mount's rest
						// pose after each burst.
						me.localEulerAngles = new Vector3(0,0,0);
					}
					
                    yield return new WaitForSeconds(Random.Range(minTime,maxTime));
                }
                else
                {
                    yield return new WaitForSeconds(.25f);
               }
            }
            else
            {
                yield return new WaitForSeconds(.25f);
            }
        }
    }
	
	public IEnumerator FixAim() {
		while(alive) {
			if( gun != null && gun.spawn && target != null ) {
				me.LookAt(target.position);
			}
			yield return 0;
		}
	}
	
	public void OnDeath() {
		alive = false;
	}
	
	public void OnMissionEnd() {
		alive = false;
	}
	
	public IEnumerator BurstFire() {
		gun.spawn = true;
		if( myBlip            )
			myBlip.isActive = true;
		yield return new WaitForSeconds(burstTime);
	
		gun.spawn = false;
		if( myBlip            )
			myBlip.isActive = false;
	}
	
	private void GetTarget() {
		GameObject[] objs = GameObject.FindGameObjectsWithTag( targetTag );
		List<Transform> objList = new List<Transform>();
		foreach( GameObject obj in objs ) {
			if( obj != null ) {
				objList.Add( obj.transform );
			}
		}
		if( objList.Count > 0 ) {
			// Integer Random.Range excludes the upper bound, so i runs from 0 to Count-1.
			int i = Random.Range(0, objList.Count );
			target = objList[i];
			Debug.Log("targeting "+target.name);
		}
	}
}
