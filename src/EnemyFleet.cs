using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using MuseBase.Multiplayer.Unity;

/**
 * Spawns and maintains a fleet of planes with the formation behavior.
 */
public class EnemyFleet : MonoBehaviour {
	public int enemyCount = 1;
	public StrafeMode attackBehaviour;
	public GameObject formation;
	public float formationDistance = 20f;

	public float reinforcementDelay = 30f;
	
	private float nextReinforcementsIn;
	private bool reinforcementsNeeded;
	
	private SpawnPoint spawnPoint;
	private List<GameObject> spawned = new List<GameObject>();
	
	private float counter;
	
	public static Dictionary<string, EnemyFleet> ByName = new Dictionary<string, EnemyFleet>();
	private Formation form;
	
	public bool localObject = true;
	
	private int reinforcementsUsed;
	
	public int maxReinforcements = 20;
	private int spawnCounter;

	public bool infiniteEnemies;
	private bool launched;
	
	// The fleet launches through the spawn point on its own object, and is found by name online
	void Awake() {
		spawnPoint = GetComponent(typeof(SpawnPoint)) as SpawnPoint;
		ByName[name] = this;
	}
	
// Mission-start event, fleets instantiate
	public void OnMissionStart() {
		GameObject f = Instantiate(formation, base.transform.position + (base.transform.forward*100), base.transform.rotation) as GameObject;
		f.name = "fleet"+gameObject.name;
		form = f.GetComponent(typeof(Formation)) as Formation;
		Strafer s = f.GetComponent(typeof(Strafer)) as Strafer;
		if( infiniteEnemies ) {
			form.Init(99,formationDistance);
		}
		else {
			form.Init(enemyCount,formationDistance);
		}
		s.SetBehaviour( attackBehaviour, spawnPoint.defaultTarget );
		if( MuseMultiplayerGame.IsNetworkGame )
		{
			int numPlayers = MuseMultiplayerGame.Current.Players.Length;
			
			// Scaling by player count n: count ×(0.5 + 0.5n), delay ×0.5^(n-1). For 3 players, 4
			// enemies become 8 and a 30 s delay becomes 7.5 s.
			float countFactor = 0.5f + (numPlayers * 0.5f);
			float rateFactor = 1f * Mathf.Pow(0.5f, numPlayers - 1);

			
			enemyCount = (int) (countFactor * enemyCount);
			maxReinforcements = (int) (countFactor * maxReinforcements);
			reinforcementDelay = reinforcementDelay * rateFactor;
			
			// Re-initialises the formation with the scaled count, since the first Init used the
			// unscaled value.
			if( !infiniteEnemies ) {
				form.Init(enemyCount,formationDistance);
			}
		}
	}
	
	public void SetLocal(bool local) {
		localObject = local;
	}
	
	// Spawn event, increases counters, names the spawned object and hands it the formation
	public void OnSpawn(GameObject spawn) {
		spawnCounter++;
		reinforcementsUsed++;
		spawned.Add(spawn.gameObject);
		spawn.gameObject.name = name+"_"+spawnCounter;
		spawn.SendMessage("SetFormation", form);
	}
	
	// Death event, decreases counters and flags for reinforcement
	public void OnDeath(GameObject spawn)
	{
		spawned.Remove(spawn);
		if( localObject && !infiniteEnemies) {
			reinforcementsNeeded = true;
			nextReinforcementsIn = reinforcementDelay;
		}
	}
	
	// Update event, timeout reinforcements and bring in new ones if necessary
	public void Update()
	{
		if( MuseMultiplayerGame.IsNetworkGame && MuseMultiplayerGame.Current != null )
		{
			// Only the host spawns reinforcements in a network game; this overrides SetLocal every
			// frame.
			localObject = MuseMultiplayerGame.Current.IsHost;
		}
		
		if( reinforcementsNeeded && localObject )
		{
			if( nextReinforcementsIn > 0 )
			{
				nextReinforcementsIn -= Time.deltaTime;
			}	
			else
			{
				// Refills up to enemyCount, subject to the limits in Reinforce.
				Reinforce(enemyCount - spawned.Count);
				reinforcementsNeeded = false;
			}
		}
	}
	
	// Bring in one reinforcement
	public void Reinforce() {
		Reinforce( 1 );
	}
	
	// Bring in a score of reinforcements
	public void Reinforce(int number) {
		// The first call in infinite mode starts the endless growth loop once.
		if( !launched && infiniteEnemies ) {
			StartCoroutine(InfiniteEnemies());
		}
		
		launched = true;
		if( !MissionManager.Instance.MissionComplete && spawned.Count < enemyCount && reinforcementsUsed < maxReinforcements ) {
			if( spawnPoint ) {
				int curSpawned = spawned.Count;
				// Stops at whichever comes first: number requested, reinforcement budget, or a
				// full fleet.
				for( int i = 0; i < number && reinforcementsUsed < maxReinforcements && curSpawned + i < enemyCount; i++ ) {
					spawnPoint.Spawn();
				}
			}
		}
	}

	// For infinite enemy configuration
	IEnumerator InfiniteEnemies() {
		// Every reinforcementDelay the fleet grows by one and gets a fresh budget of twice its
		// size.
		while( true ) {
			yield return new WaitForSeconds(reinforcementDelay);
			if( launched ) {
				enemyCount += 1;
				reinforcementsUsed = 0;
				maxReinforcements = 2 *enemyCount;
				reinforcementsNeeded = true;
			}
		}
	}
	
	// Disable event, clean up formation
	private void OnDisable()
	{
		ByName.Remove( this.name );
	}
}
