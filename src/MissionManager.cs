/*
 * Runs one mission for the scene. Awake looks up the level record and sets the singleton.
 * OnShipLoaded waits, in a network game, until the match has begun, then marks the mission started
 * and starts LaunchWaves, which reinforces each wave's fleets in order. Update advances wave time,
 * mission time and distance from the ship's forward speed, and calls EndMission once the level
 * distance is reached outside Survival mode. EndMission records cargo, notifies waypoint seekers
 * and the ship, checks achievements and scores. In network games the owning peer writes state into
 * the view and other peers copy it back in OnRemoteUpdate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Serializable so that waves can be set up per scene in the inspector; LaunchWaves reads
/// activated, activateDelays and preWaveDelay.
/// </summary>
[Serializable]
public class Wave
{
    /// <summary>
    /// Spawn points reinforced when this wave launches; LaunchWaves reads an EnemyFleet component
    /// from each one for its enemyCount.
    /// </summary>
    public SpawnPoint[] activated;
    /// <summary>
    /// Per spawn point delay in seconds, matched to activated by index; it may be shorter, and any
    /// point past its end launches with no delay.
    /// </summary>
    public float[] activateDelays;
    /// <summary>
    /// Seconds waited before this wave launches, counted from the end of the previous wave's
    /// waveSpacing wait.
    /// </summary>
    public float preWaveDelay;
    public float spawnTime;
}

/** Handles use of normal mission variables and deployment * */
public class MissionManager : MonoBehaviour
{
    /// <summary>
    /// Integer keys into the remote view for syncing; SendUpdates writes distance and time as
    /// thousandths.
    /// </summary>
    private const int CargoField = 100;
    private const int DistanceField = 101;
    private const int TimeField = 102;
    /// <summary>
    /// Set in Awake, so the most recently awoken manager is the one other code reaches.
    /// </summary>
    public static MissionManager Instance;

    private IcarusLevel level;
    public Wave[] waves;
    /// <summary>
    /// Seconds waited after each wave launches before the next wave's preWaveDelay starts counting.
    /// </summary>
    public float waveSpacing;
    /// <summary>
    /// Advanced each frame by forward speed times delta time; on peers that do not own the remote
    /// object it is overwritten from the view.
    /// </summary>
    public float distanceTraveled;
    public float missionTime;
    /// <summary>
    /// Level distance divided by 25, set in Awake; a distance of 10000 gives 400.
    /// </summary>
    float maxTime;

    /// <summary>
    /// Index of the wave launched last, -1 before the first launch.
    /// </summary>
    int waveNumber;
    /// <summary>
    /// Seconds since the last wave launched; LaunchWaves resets it and Update advances it.
    /// </summary>
    float waveTime;
    bool launching;
    bool complete;
    bool missionStarted;
    /// <summary>
    /// When set, the next Update starts LaunchWaves and clears the flag.
    /// </summary>
    public bool begin;

    /// <summary>
    /// Alive count per enemy type, changed by AddEnemy and RemoveEnemy; kills counts removals per
    /// type.
    /// </summary>
    public Dictionary<string, int> enemyList = new Dictionary<string, int>();
    public Dictionary<string, int> kills = new Dictionary<string, int>();

    //Level
    public IcarusLevel Level
    {
        get
        {
            return level;
        }
    }

    //Timing
    public bool MissionStarted
    {
        get
        {
            return missionStarted;
        }
    }

    public bool MissionComplete
    {
        get
        {
            return complete;
        }
    }

    /// <summary>
    /// True in every mode but Survival, which has no destination, once the distance travelled
    /// reaches the level distance.
    /// </summary>
    public bool DestinationReached
    {
        get
        {
            return (level != null && distanceTraveled >= level.distance
                    && level.scoringMode != ScoringMode.Survival);
        }
    }

    /// <summary>
    /// Goes negative once the ship passes the destination: a distance of 5000 with 5200 travelled
    /// gives -200.
    /// </summary>
    public float DistanceToDestination
    {
        get
        {
            return (level.distance - distanceTraveled);
        }
    }

    float lastUpdate = float.PositiveInfinity;
    long lastEventUpdate;
    /// <summary>
    /// Time.time of the last view read in OnRemoteUpdate, which MissionLag compares against.
    /// </summary>
    float hostAlive;
    long lastCreateTime;

    public long LastNetworkUpdate
    {
        get
        {
            return lastEventUpdate;
        }
    }

    /// <summary>
    /// With hostAlive at 12 and Time.time at 17.5, a non-owning network peer reports lag; the owner
    /// and offline games never do.
    /// </summary>
    public bool MissionLag
    {
        get
        {
            return (MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame
                    && remoteObject != null && !remoteObject.IsLocal
                    && Time.time > hostAlive + 5);
        }
    }

    /// <summary>
    /// Creates the entry at 1 on first sight of a type, otherwise increments it.
    /// </summary>
    public void AddEnemy(string type)
    {
        if (enemyList.ContainsKey(type))
        {
            enemyList[type]++;
        }
        else
        {
            enemyList[type] = 1;
        }
    }

    /// <summary>
    /// The alive count drops only for a known type, but a kill is always counted; offline kills
    /// also feed frameKills, which UpdateAchievementKills reports in batches.
    /// </summary>
    public void RemoveEnemy(string type)
    {
        if (enemyList.ContainsKey(type))
        {
            enemyList[type]--;
        }
        if (kills.ContainsKey(type))
        {
            kills[type]++;
        }
        else
        {
            kills[type] = 1;
        }

        if (!MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame)
        {
            frameKills++;
        }
    }

    /// <summary>
    /// Mirrors the waits in LaunchWaves. After the last wave, or with no waves, it returns -1.
    /// Before the first wave it counts down that wave's preWaveDelay. Otherwise, with waveSpacing
    /// 10, a next preWaveDelay of 5 and waveTime 3, it gives 12.
    /// </summary>
    public float NextWaveIn
    {
        get
        {
            if (waveNumber == (waves.Length - 1))
            {
                return -1;
            }
            if (waveNumber == -1)
            {
                return waves[0].preWaveDelay - waveTime;
            }
            else
            {
                return (waveSpacing + waves[waveNumber + 1].preWaveDelay - waveTime);
            }
        }
    }

    public float MaxTime
    {
        get
        {
            return maxTime;
        }
    }
    //Multiplayer
    bool localObject = true;
    MuseBase.Multiplayer.Unity.MuseRemoteObject remoteObject;

    /// <summary>
    /// Every upgrade in both arrays is renamed to the loaded scene name.
    /// </summary>
    void Awake()
    {
        Instance = this;

        level = IcarusLevel.Get(Application.loadedLevelName);
        name = level.sceneName + "Mission";

        foreach (Upgrade up in upgrades1)
        {
            up.name = Application.loadedLevelName;
        }

        foreach (Upgrade up in upgrades2)
        {
            up.name = Application.loadedLevelName;
        }

        waveNumber = -1;
        missionTime = 0;
        // Wave index -1 means no wave has launched, which NextWaveIn and LaunchWaves rely on.
        maxTime = level.distance / 25.0f;
    }

    /// <summary>
    /// In a network game this polls each frame until the current game exists and has begun, then
    /// enables the remote object and subscribes OnRemoteUpdate. Only after that is the mission
    /// marked started, so Update advances no time or distance before then.
    /// </summary>
    IEnumerator OnShipLoaded()
    {
        if (MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame) //WaitForShipSpawn
        {
            while (MuseBase.Multiplayer.Unity.MuseMultiplayerGame.Current == null
                   || !MuseBase.Multiplayer.Unity.MuseMultiplayerGame.Current.Begun)
            {
                yield return 0;
            }

            // Assigned only in network games; offline it stays null, which the null checks
            // elsewhere allow for.
            remoteObject = GetComponent<MuseBase.Multiplayer.Unity.MuseRemoteObject>();
            remoteObject.enabled = true;
            remoteObject.onRemoteUpdate += OnRemoteUpdate;
        }

        missionStarted = true;
        Scoring.InitializeScore();

        // Started by name so that StopCoroutine("LaunchWaves") in OnDisable and EndMission can
        // stop it.
        StartCoroutine("LaunchWaves");
    }

    public Upgrade[] upgrades1;
    public Upgrade[] upgrades2;

    /// <summary>
    /// Offline, EndMission saves the final score; in network games it is saved here, and only for a
    /// completed mission.
    /// </summary>
    private void OnDisable()
    {
        StopCoroutine("LaunchWaves");
        if (MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame
            && MissionComplete)
        {
            Scoring.SaveFinalScore();
        }
    }

    IEnumerator LaunchWaves()
    {
        // Pushes state once when this peer hosts, then tells this object's children and the ship
        // that the mission has begun.
        if (MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame
            && MuseBase.Multiplayer.Unity.MuseMultiplayerGame.Current.IsHost)
            SendUpdates();
        BroadcastMessage("OnMissionStart");
        ShipManager.Instance.BroadcastMessage("OnMissionStart");

        while (waveNumber < waves.Length - 1)
        {
            // Waits the upcoming wave's pre-delay before its index is advanced.
            yield return new WaitForSeconds(waves[waveNumber + 1].preWaveDelay);

            launching = false;
            waveNumber++;
            // Receivers get the new zero-based wave index; waveTime restarts so NextWaveIn counts
            // from this launch.
            BroadcastMessage("OnWaveStart", waveNumber, SendMessageOptions.DontRequireReceiver);
            waveTime = 0;

            launching = true;

            for (int i = 0; i < waves[waveNumber].activated.Length; ++i)
            {
                EnemyFleet f = waves[waveNumber].activated[i].GetComponent(typeof(EnemyFleet)) as EnemyFleet;
                // Only the owner, or an offline game, reinforces fleets; other peers still advance
                // the index and broadcast but spawn nothing.
                if (remoteObject == null || remoteObject.IsLocal)
                {
                    if (i < waves[waveNumber].activateDelays.Length)
                    {
                        StartCoroutine(TimedReinforce(waves[waveNumber].activateDelays[i], f.enemyCount, f));
                    }
                    else
                    {
                        StartCoroutine(TimedReinforce(0, f.enemyCount, f));
                    }
                }
            }

            // After the last wave this wait still runs, and then the loop condition ends the
            // coroutine.
            yield return new WaitForSeconds(waveSpacing);
        }
    }

    /// <summary>
    /// Waits the delay, then calls Reinforce count times in a single frame; count is the enemyCount
    /// read when the wave launched.
    /// </summary>
    IEnumerator TimedReinforce(float delay, int count, EnemyFleet f)
    {
        yield return new WaitForSeconds(delay);
        for (int i = 0; i < count; ++i)
        {
            f.Reinforce();
        }
    }

    /// <summary>
    /// Offline kills not yet passed to Achievements.
    /// </summary>
    int frameKills;

    private void Update()
    {
        if (begin)
        {
            StartCoroutine("LaunchWaves");
            begin = false;
        }

        if (MissionStarted)
        {
            // Keeps running after completion, unlike mission time and distance.
            waveTime += Time.deltaTime;

            if (!MissionComplete && MuseBase.Multiplayer.Unity.MuseMultiplayerGame.InProgress)
            {
                if (!MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame
                    || MuseBase.Multiplayer.Unity.MuseMultiplayerGame.Current.Begun)
                {
                    // Stops once the mission is complete or the game is no longer in progress.
                    missionTime += Time.deltaTime;
                }
            }

            if (ShipManager.Instance)
            {
                if (!MissionComplete)
                {
                    if (!MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame
                        || MuseBase.Multiplayer.Unity.MuseMultiplayerGame.Current.Begun)
                    {
                        distanceTraveled += (ShipManager.Instance.ForwardSpeed) * Time.deltaTime;
                    }
                }

                //Scoring modes
                if (!MissionComplete
                    && level.scoringMode != ScoringMode.Survival
                    && distanceTraveled >= level.distance)
                {
                    // In network games only the owner ends the mission by distance; other peers
                    // end it when the completion flag arrives in OnRemoteUpdate.
                    if (!MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame || remoteObject.IsLocal)
                        EndMission();
                }
            }

            if (MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame)
            {
                // Each network frame the host reclaims the object, children learn whether this
                // peer owns it, and state is pushed.
                if (MuseBase.Multiplayer.Unity.MuseMultiplayerGame.Current.IsHost
                    && remoteObject != null)
                {
                    remoteObject.TakeControl();
                }

                BroadcastMessage("SetLocal", remoteObject.IsLocal);

                SendUpdates();
            }
        }

        UpdateAchievementKills();
    }

    public void EndMission()
    {
        //Finish up
        complete = true;
        // Only in Distance mode is distance clamped and cargo kept per scene. PercentCargo 0.837
        // stores 83, and an existing entry is replaced only by a higher value.
        if (distanceTraveled >= level.distance && level.scoringMode == ScoringMode.Distance)
        {
            distanceTraveled = level.distance;
            if (Campaign.Instance != null && ShipManager.Instance != null)
            {
                if (!Campaign.Instance.cargoPercent.ContainsKey(level.sceneName))
                {
                    Campaign.Instance.cargoPercent[level.sceneName] = Mathf.FloorToInt((ShipManager.Instance.cargo.PercentCargo * 100));
                }
                else
                {
                    if (Campaign.Instance.cargoPercent[level.sceneName] < (ShipManager.Instance.cargo.PercentCargo * 100))
                    {
                        Campaign.Instance.cargoPercent[level.sceneName] = Mathf.FloorToInt((ShipManager.Instance.cargo.PercentCargo * 100));
                    }
                }
            }
        }

        // Allow waypoint generation to cease coroutine and turn off turrets
        StopCoroutine("LaunchWaves");
        // Strafers respond to OnMissionEnd by replacing their path with one distant random point.
        foreach (WaypointSeeker seeker in FindObjectsOfType(typeof(WaypointSeeker)))
        {
            seeker.BroadcastMessage("OnMissionEnd", SendMessageOptions.DontRequireReceiver);
        }

        // Achievements are checked before the ship is notified and the score is calculated.
        UpdateAchievements();

        ShipManager.Instance.BroadcastMessage("OnMissionEnd");

        Scoring.CalculateScore();
        // Network games save the score in OnDisable instead.
        if (!MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame)
            Scoring.SaveFinalScore();
    }

    //Achievements
    public void UpdateAchievementKills()
    {
        // Offline only. Kills are reported once more than 5 have built up, or any remainder once
        // complete, so 6 kills advance the counter by 6 and reset it.
        if (ShipManager.Instance != null
            && level != null
            && !MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame)
        {
            if (frameKills > 5 || (complete && frameKills > 0))
            {
                if (Achievements.Instance != null)
                {
                    Achievements.Advance("Gunner", "plansKilled", frameKills);
                }
                frameKills = 0;
            }
            // Fires in the frame whose projected distance crosses 30000: 29990 travelled at speed
            // 20 with a delta of 0.5 reaches 30000 and unlocks.
            if (level.sceneName == "thebreach" &&
                    distanceTraveled < 30000 &&
                    distanceTraveled + ShipManager.Instance.ForwardSpeed * Time.deltaTime >= 30000)
            {
                Achievements.Unlock("Diehard");
            }
        }
    }

    public void UpdateAchievements()
    {
        // Offline only, and DestinationReached keeps this off in Survival mode.
        if (!MuseBase.Multiplayer.Unity.MuseMultiplayerGame.IsNetworkGame && DestinationReached)
        {
            //Victory
            bool teslaOnly = Guns.AllTesla
                          && level.difficulty == Difficulty.Hard;
            if (teslaOnly)
            {
                Achievements.Unlock("Nikola");
            }
            bool repairUnused = !RepairPoint.AnyRepairPointUsed
                             && level.difficulty == Difficulty.Hard;
            if (repairUnused)
            {
                Achievements.Unlock("Berserker");
            }

            // When the level's leads include "thebreach", every stored cargo percent must be at
            // least 80 for Helmsman and 100 for Ace. Entries 85 and 100 unlock only Helmsman, and
            // an empty dictionary unlocks both.
            if (level.leads != null && System.Array.IndexOf(level.leads, "thebreach") >= 0 && Campaign.Instance != null)
            {
                bool expedition1 = true;
                bool expedition2 = true;
                foreach (KeyValuePair<string, int> c in Campaign.Instance.cargoPercent)
                {
                    string key = c.Key;
                    int value = c.Value;
                    Debug.Log(key + ":" + value);
                    if (value < 100)
                    {
                        expedition2 = false;
                    }
                    if (value < 80)
                    {
                        expedition1 = false;
                    }
                }
                if (expedition1)
                {
                    Achievements.Unlock("Helmsman");
                }
                if (expedition2)
                {
                    Achievements.Unlock("Ace");
                }
            }
        }
    }

    //Multiplayer stuff
    public void SetLocal(bool local)
    {
        // Target of the SetLocal message that Update broadcasts each network frame.
        localObject = local;
    }

    public void SendUpdates()
    {
        //Just to end the coroutine before scene is changed
        if (!this)
        {
            return;
        }

        // The host claims an object that no peer controls before trying to write.
        if (remoteObject != null && remoteObject.IsUncontrolled && MuseBase.Multiplayer.Unity.MuseMultiplayerGame.Current.IsHost)
        {
            remoteObject.TakeControl();
        }

        // Only the owner writes, and only after the mission starts. Values are scaled and
        // truncated, so a distance of 1234.5678 is sent as 1234567.
        if (remoteObject != null && remoteObject.MyView != null
                && remoteObject.IsLocal && MissionStarted)
        {
            remoteObject.MyView.SetInteger(CargoField, ShipManager.Instance.cargo.currentCargo);
            remoteObject.MyView.SetInteger(DistanceField, (long)(distanceTraveled * 1000));
            remoteObject.MyView.SetInteger(TimeField, (long)(missionTime * 1000));
            remoteObject.MyView.SetFlag(0, complete);
        }
    }

    /// <summary>
    /// Subscribed in OnShipLoaded; the owner ignores its own updates.
    /// </summary>
    public void OnRemoteUpdate()
    {

        //Just to end the coroutine before scene is changed
        if (!this)
        {
            return;
        }

        if (!remoteObject.IsLocal)
        {
            long distance = remoteObject.MyView.GetInteger(DistanceField);
            long time = remoteObject.MyView.GetInteger(TimeField);
            long cargo = remoteObject.MyView.GetInteger(CargoField);
            bool done = remoteObject.MyView.GetFlag(0);

            ShipManager.Instance.cargo.currentCargo = (int)cargo;
            // Undoes the thousandths scaling: 1234567 becomes 1234.567.
            missionTime = time * 0.001f;
            distanceTraveled = distance * 0.001f;
            hostAlive = Time.time;

            // The complete guard makes EndMission run once, even though the flag stays set in
            // later updates.
            if (done && !complete)
            {
                EndMission();
            }
        }
    }
}
