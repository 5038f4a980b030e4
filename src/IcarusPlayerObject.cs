/*
 * Represents one player's character, offline or networked. It chooses and textures the avatar, and
 * either enables local control scripts or removes them from remote copies. Through a
 * MuseRemoteObject view, it syncs the animation name, position, rotation and end-of-mission kill
 * and repair stats. The local copy writes the view in Update, and remote copies read it in
 * OnUpdateView and interpolate their transform. The static AllPlayers, Stats and SortedStats are
 * shared by every instance, and RankPlayers rebuilds them. In a network game, a copy joins
 * AllPlayers and gets its avatar only through SetMusePlayer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MuseBase;
using MuseBase.Multiplayer;
using MuseBase.Multiplayer.Unity;
using MuseBase.Util;


public class IcarusPlayerObject : MonoBehaviour {
	
	/// <summary>
	/// Slot indices in the remote view; the local copy writes them in Update, and remote copies
	/// read them in OnUpdateView.
	/// </summary>
	const int AnimationField = 0;
    const int RepairField = 2;
    const int DusterKillsField = 3;
    const int GunshipKillsField = 4;
    const int AceKillsField = 5;
    const int FrigateKillsField = 6;

    public static IcarusPlayerObject LocalPlayer;

	InterpolatedTransform lerp;
	Transform me;
	long lastTimestamp;
	bool running = false;
	Vector3 lastPosition = new Vector3();
	CharacterWalker walker;
	AnimationManager animations;
	/// <summary>
	/// Every registered player; an entry is removed in OnDisable.
	/// </summary>
	public static List<IcarusPlayerObject> AllPlayers = new List<IcarusPlayerObject>();
	public GameObject hostModel;
	public GameObject guestModel;
	public Texture2D[] playerTextures;
	public Texture2D[] playerNormals;
	public int myKills;
	/// <summary>
	/// Counts keyed by enemy type string; incremented locally by ScoreKill, and overwritten from
	/// the view on remote copies once the mission is complete.
	/// </summary>
	public Dictionary <string,int> killsByType = new Dictionary<string,int>();
	/// <summary>
	/// Sent as whole hundredths, so 12.345 travels as 1234 and arrives as 12.34.
	/// </summary>
	public float myRepairTime = 0f;
	public static Dictionary<long,IcarusPlayerStats> Stats = new Dictionary<long, IcarusPlayerStats>();
	public static List<IcarusPlayerStats> SortedStats = new List<IcarusPlayerStats>();
	Renderer wrench;
	bool isLocal = false;
	MuseMultiplayerGame myGame;
	MusePlayer myPlayer;
	int number;
	public int dusterKills=0;
	public int gunshipKills=0;
	public int aceKills=0;
	public int frigateKills=0;
	/// <summary>
	/// Becomes true once this copy's final stats are published or received, so
	/// Scoring.CalculateScore runs once per remote copy.
	/// </summary>
	bool scored = false;
	public string playNext="";

	public MusePlayer Player {
		get { return myPlayer; }
	}

	MuseRemoteObject remoteObject;
	
	public void Awake() {


		me = transform;
		// Parenting under the game object lets Start find spawn points as its children named by
		// player number.
		me.parent = (GameObject.FindObjectOfType(typeof(MuseMultiplayerGame)) as MuseMultiplayerGame).transform;
		walker = this.GetComponent(typeof(CharacterWalker)) as CharacterWalker;
		animations = this.GetComponentInChildren(typeof(AnimationManager)) as AnimationManager;

		lerp = new InterpolatedTransform(me,4.0f);
		Debug.Log("Created player");
		// Offline there is one player, numbered 1 and local.
		if(!MuseMultiplayerGame.IsNetworkGame) {
			number = 1;
			LocalPlayer = this;
			isLocal = true;
			AllPlayers.Add(this);
		}
		Stats.Clear();
	}
	
	void Start() {
		
		remoteObject = this.GetComponent(typeof(MuseRemoteObject)) as MuseRemoteObject;
		// View updates from the network drive animation, stats and interpolation through
		// OnUpdateView.
		remoteObject.onRemoteUpdate += OnUpdateView;

		if(!MuseMultiplayerGame.IsNetworkGame) {
			// Instantiate host avatar
			SetAvatar(hostModel, playerTextures[0], playerNormals[0]);
			ModifyScripts(true);
			// The transform keeps its position when no spawn child named "1" exists.
			Transform hostStart = me.parent.Find("1");
			if(hostStart != null) {
				me.position = hostStart.position;
			}
		} else if(remoteObject.IsLocal) {
			Transform mpStart = me.parent.Find(MuseMultiplayerGame.Current.LocalPlayer.playerNumber.ToString());
			if(mpStart != null) me.position = mpStart.position;
		}
	}

	void OnDisable() {
		if(AllPlayers.Contains(this)) {
			AllPlayers.Remove(this);
		}
	}

	/// <summary>
	/// A remote copy loses its walker, fall recovery, mouse look, CharacterController and
	/// BulletSounds child; Update then moves it through lerp.
	/// </summary>
	void ModifyScripts(bool local) {
		FallRecovery fr = this.GetComponent<FallRecovery>();
		CharacterController cc = this.GetComponent<CharacterController>();
		MouseLook ml = this.GetComponent<MouseLook>();
		walker = this.GetComponent<CharacterWalker>();
		Transform myBullets = me.Find("BulletSounds");
		if(local) {
			if(walker != null) walker.enabled = true;
			if(fr != null) fr.enabled = true;
			if(ml != null) ml.enabled = true;
		} else {
			if(walker != null) {
				Destroy(walker);
			}

			if(fr != null) {
				Destroy (fr);
			}

			if(cc != null) {
				Destroy(cc);
			}

			if(ml != null) {
				Destroy(ml);
			}

			if(myBullets != null) {
				Destroy (myBullets.gameObject);
			}
		}
	}

	public void SetMusePlayer(MusePlayer p) {
		myPlayer = p;
		Debug.Log("SetPlayer: " + p);

		gameObject.name = p.UserName;
		if(p == MuseMultiplayerClient.Instance.Player) {
			LocalPlayer = this;
			ModifyScripts(true);
			isLocal = true;
		} else {
			ModifyScripts(false);
			isLocal = false;
		}

		AllPlayers.Add(this);
		number = p.playerNumber;
		// Placeholder with zero repair time; RankPlayers replaces it with full stats.
		Stats[number] = new IcarusPlayerStats(p, 0f);
		if(number == 1) {
			SetAvatar(hostModel, playerTextures[0], playerNormals[0]);
		} else {
			// Player 2 gets texture 1, and so on; a player number above the texture count takes
			// the last one.
			int t = MathLib.Clamp( p.playerNumber - 1, 0, Mathf.Min(playerTextures.Length, playerNormals.Length) - 1);
			SetAvatar(guestModel, playerTextures[t], playerNormals[t]);
		}
	}

	public void SetAvatar(GameObject model, Texture2D tex, Texture2D normals) {
		// Stops the current manager before a new model and its manager are added as a child.
		if(animations) {
			animations.StopAll();
		}
		
		GameObject p = (GameObject)Instantiate(model, Vector3.zero, Quaternion.identity);
		p.name = "Player";
		p.transform.parent = this.transform;
		p.transform.localPosition = new Vector3 (0, -0.931f, 0);
		p.transform.localRotation = Quaternion.identity;
		
		SkinnedMeshRenderer smr = this.GetComponentInChildren(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
		if(smr) {
			// Setting material gives this renderer its own material instance.
			smr.material.mainTexture = tex;
			smr.material.SetTexture("_BumpMap", normals);
		}
		animations = this.GetComponentInChildren(typeof(AnimationManager)) as AnimationManager;
		// Only the local copy follows input; remote copies play what OnUpdateView broadcasts.
		animations.respondToInput = this.isLocal;
		if(!isLocal) {
			Transform wrenchT = me.Find ("Player/Hips/Spine/Spine1/Spine2/Spine3/RightShoulder/RightArm/RightForeArm/RightForeArmRoll/RightHand/Wrench_Model");

			if(wrenchT) {
				wrench = wrenchT.GetComponentInChildren(typeof(Renderer)) as Renderer;
				wrench.enabled = false;
			}
		}
	}
	
	public void OnUpdateView() {
		if(this.remoteObject != null) {
			string a = remoteObject.MyView.GetString(AnimationField);
			// Comparing with LastPlayed avoids re-broadcasting the name on every update;
			// BroadcastMessage reaches CrossFadeAnimation on the AnimationManager in the children.
			if(a != null && a != animations.LastPlayed ) {
				BroadcastMessage("CrossFadeAnimation", a);
				if(wrench) {
					// Only names starting with "wrench" show it; "wrench_loop" shows it, "run"
					// hides it.
					if(a.IndexOf ("wrench") == 0) {
						wrench.enabled = true;
					} else {
						wrench.enabled = false;
					}
				}
			}
			if(MissionManager.Instance != null && MissionManager.Instance.MissionComplete) {
				bool remoteScored = remoteObject.MyView.GetFlag(0);
				killsByType["PirateDuster"] = (int)remoteObject.MyView.GetInteger(DusterKillsField);
				killsByType["PirateGunship"] = (int)remoteObject.MyView.GetInteger(GunshipKillsField);
				killsByType["PirateAce"] = (int)remoteObject.MyView.GetInteger(AceKillsField);
				killsByType["PirateFrigate"] = (int)remoteObject.MyView.GetInteger(FrigateKillsField);
				// Whole hundredths back to a float; 1234 becomes 12.34.
				myRepairTime = remoteObject.MyView.GetInteger(RepairField)*0.01f;
				// Flag 0 is set by the owning copy once its final stats are written.
				if(remoteScored && !scored) { 
					Scoring.CalculateScore();
					scored = true;
					// This player's final stats have arrived: the crew is ranked again with them.
					RankPlayers();
				}
			}
			// Slot 12 holds Euler angles and slot 11 position, matching what Update writes.
			Vector3 r = StandardFields.GetVector3(remoteObject.MyView, 12);
			Quaternion rotation = Quaternion.Euler(r);
			Vector3 pos = StandardFields.GetVector3(remoteObject.MyView, 11);
			// Queued here; lerp.Update in Update applies it.
			lerp.AddDataPoint(rotation, pos);
		}
	}

	public void ScoreKill (string type) {
		if(killsByType.ContainsKey(type)) {
			killsByType[type] = killsByType[type] + 1;
		} else {
			killsByType[type] = 1;
		}
	}

	public int GetKills(string type) {
		if(killsByType.ContainsKey(type)) return killsByType[type];
		else return 0;
	}

	public void Update() {

		if(MuseMultiplayerGame.IsNetworkGame && this.remoteObject != null) {
			if(remoteObject.IsUncontrolled) {
				// Takes ownership of an object that no one controls.
				remoteObject.TakeControl();
			}
			
			if(remoteObject.IsLocal) {
				remoteObject.MyView.SetString(AnimationField, animations.LastPlayed);
				if(MissionManager.Instance != null && MissionManager.Instance.MissionComplete) {
					remoteObject.MyView.SetInteger(DusterKillsField, GetKills("PirateDuster"));
					remoteObject.MyView.SetInteger(GunshipKillsField, GetKills("PirateGunship"));
					remoteObject.MyView.SetInteger(AceKillsField, GetKills("PirateAce"));
					remoteObject.MyView.SetInteger(FrigateKillsField, GetKills("PirateFrigate"));
					// Sent in hundredths to fit an integer slot.
					remoteObject.MyView.SetInteger(RepairField, (int)(myRepairTime*100));
					scored=true;
					remoteObject.MyView.SetFlag(0,scored);
					// Ranks only when no ranking exists yet, although this block runs every frame
					// after completion.
					if(SortedStats.Count == 0) RankPlayers();
				}
				StandardFields.SetVector3(remoteObject.MyView, 12, this.me.localEulerAngles);
	            StandardFields.SetVector3(remoteObject.MyView, 11, this.me.localPosition);
			} else {
				lerp.Update();
			}
		}
	}

	/// <summary>
	/// Rebuilds Stats keyed by player number, so a later player with the same number replaces an
	/// earlier one, then sorts every entry into SortedStats with the highest score first.
	/// </summary>
	public static void RankPlayers() {
		Debug.Log("RankPlayers");
		IcarusPlayerObject.SortedStats.Clear();
		IcarusPlayerObject.Stats.Clear();
		foreach ( IcarusPlayerObject p in IcarusPlayerObject.AllPlayers ) {
			IcarusPlayerStats ips = new IcarusPlayerStats(p.Player,p.myRepairTime);
			ips.dusterKills = p.GetKills("PirateDuster");
			ips.gunshipKills = p.GetKills("PirateGunship");
			ips.aceKills = p.GetKills("PirateAce");
			ips.frigateKills = p.GetKills("PirateFrigate");
			ips.SumKills();
			IcarusPlayerObject.Stats[p.number] = ips;
		}
		foreach ( IcarusPlayerStats ips in IcarusPlayerObject.Stats.Values ) {
			IcarusPlayerObject.SortedStats.Add(ips);
		}
		// With both weights at 1, a score is kills plus repair time, truncated to an int.
		IcarusPlayerObject.SortedStats.Sort(new PlayerRanker(1,1));
	}

	class PlayerRanker : Comparer<IcarusPlayerStats> {

		private float killWt = 1.0f;
		private float repairWt = 1.0f;

		public PlayerRanker(float killWeight, float repairWeight) {
			killWt = killWeight;
			repairWt = repairWeight;
		}

		/// <summary>
		/// A higher score sorts first. E.g. 5 kills with 3.7 repair scores 8, and 4 kills with 4.2
		/// also scores 8; the tie then puts the higher player number first, and gives 0 if either
		/// player is null. Each compared entry's rank is set to its score.
		/// </summary>
		public override int Compare (IcarusPlayerStats one, IcarusPlayerStats two) {
			int i = (int)(one.totalKills*killWt + one.repairTime*repairWt);
			one.rank = i;
			int j = (int)(two.totalKills*killWt + two.repairTime*repairWt);
			two.rank = j;
			if(j == i) {
				if(two.player != null && one.player != null) {
					return two.player.playerNumber - one.player.playerNumber;
				}
			}
			return j - i;
			
		}
	}
}

/// <summary>
/// totalKills holds a value only after SumKills, and rank only after SortedStats is sorted.
/// </summary>
public class IcarusPlayerStats {
	public MusePlayer player;
	public int dusterKills;
	public int gunshipKills;
	public int aceKills;
	public int frigateKills;
	public int totalKills;
	public float repairTime;
	public int rank;

	public IcarusPlayerStats(MusePlayer player, float repairTime) {
		this.player = player;
		this.repairTime = repairTime;
	}

	public void SumKills() {
		totalKills = dusterKills + gunshipKills + aceKills + frigateKills;
	}
}
