/*
 * Steers an enemy plane to its slot in a Formation rig while aiming its child turrets at one
 * tagged object. Start registers the enemy with MissionManager, picks a random target, hands it to
 * every AutoTurret child, and counts how many flyers target each name. SetFormation, sent by the
 * fleet on spawn, tunes the rig's Strafer and claims a slot. Update then feeds that slot's world
 * position to the base seeker as nextWaypoint. In network games the local copy writes its fleet
 * name to a view field, and remote copies read it to find and join their fleet.
 */
using UnityEngine;
using System.Collections.Generic;

using MuseBase.Multiplayer.Unity;

public class FormationFlyer: WaypointSeeker {
	public string targetTag = "AutoTurretTarget";
	
	protected Formation formation;
	protected EnemyFleet fleet;
	protected int slot = -1;
	
	protected Transform selected;

	public static Dictionary<string, int> targetingCounts = new Dictionary<string, int>();
	public static int killed = 0;
	
	protected Target myself;
	
	private const int FleetField = 200;
	
	public override void Awake() {
		base.Awake();
		// The inspector speed acts as a multiplier. For example, 1.5 becomes 135 with BaseSpeed
		// 90.
		speed = (EnemyConstants.BaseSpeed) * speed;
		remote = base.GetComponent< MuseRemoteObject >();
	}
	
	
	public override void Start() {
		base.Start();

		if( MissionManager.Instance ) {
			MissionManager.Instance.AddEnemy( typeKey );
		}

		GameObject[] objs = GameObject.FindGameObjectsWithTag(targetTag);
		List<Transform> objList = new List<Transform>();
		foreach( GameObject obj in objs ) {
			if( obj != null ) {
				objList.Add( obj.transform );
			}
		}
		selected = objList[Random.Range(0, objList.Count )];
		
		AutoTurret turret;
		Component[] turrets = GetComponentsInChildren( typeof( AutoTurret));
		foreach( Component comp in turrets ) {
			turret = (AutoTurret) comp;
			turret.target = selected;
		}
		
		
		if( targetingCounts.ContainsKey( selected.name)) {
			targetingCounts[selected.name] +=1 ;
		} else {
			targetingCounts[selected.name] = 1;
		}
		
		myself = GetComponent(typeof(Target)) as Target;
	}
	
	void SetSpawnSource(Transform t) {
		fleet = t.GetComponent(typeof(EnemyFleet)) as EnemyFleet;
	}
	
	// Get a formation position, and set our behaviour to match the rig's
	public void SetFormation( Formation f ) {
		Strafer s = f.GetComponent(typeof(Strafer)) as Strafer;
		
		s.speed = speed * 0.9f; //Always give the rig 90% of our speed
		s.turnSpeed= turnSpeed * (1.1f);
		s.waypointWeight = waypointWeight;
		s.damping = damping;
		s.preferredRange = preferredRange;
		s.ResetWaypoints();
		
		formation = f;
		slot = f.GetEmptySlot();
		// GetEmptySlot returns -1 when every slot holds an active member. The flyer then keeps
		// slot -1, and Update stops steering it toward the rig.
		if( slot < 0 ) {
			Debug.LogError("FormationFlyer with no formation slot: "+name);
			return;
		}
		f.AssignSlot( slot, gameObject );
	}

	// Update current waypoint to follow our slot in the formation
	public override void Update() {
		if( formation && slot >= 0 ) {
			nextWaypoint = formation.Tform.TransformPoint( formation.points[slot] );
		}
		
		if( MuseMultiplayerGame.IsNetworkGame && remote.IsLocal && remote.MyView != null ) {
			remote.MyView.SetString( FleetField, fleet.name );
		}
		
		base.Update();
	}
	
	// Death tasks
	protected void OnDeath() {
		killed++;
		alive = false;
		
		if( MissionManager.Instance ) {
			MissionManager.Instance.RemoveEnemy( typeKey );
		}
		
		if( fleet ) {
			fleet.OnDeath(this.gameObject);
		}
		
	}
	
	protected void ScoreLocalKill() {
		if( IcarusPlayerObject.LocalPlayer != null ) {
			IcarusPlayerObject.LocalPlayer.ScoreKill( typeKey );
		}
	}
	
	protected override void OnRemoteUpdate ()
	{		
		base.OnRemoteUpdate ();
		
		// Runs once per remote copy; once fleet is set, the lookup and OnSpawn are skipped.
		if( fleet == null ) {
			string fleetName = remote.MyView.GetString( FleetField );
			fleet = EnemyFleet.ByName[fleetName];
			
			if( fleet != null ) {
				fleet.OnSpawn( this.gameObject );
			}
		}
	}
}
