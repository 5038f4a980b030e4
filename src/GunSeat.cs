/*
 * Runs a mounted gun that a player can sit at, aim and fire, mirrored across the network. Each
 * frame Update checks for a Use press, then either drives the gun from local input through
 * LocalUpdate and LockAngles or applies interpolated rotation from the network through
 * RemoteUpdate. SendUpdates then publishes aim, firing state and ammunition while this side
 * controls the gun, and OnRemoteUpdate and OnCustomEvent read that stream on the other side.
 * GunMount must set remote and mountPoint before Start subscribes to the remote object.
 */
using System;
using System.Collections.Generic;

using MuseBase;
using MuseBase.Multiplayer;
using MuseBase.Multiplayer.Events;
using MuseBase.Multiplayer.Unity;
using MuseBase.Util;

using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class GunSeat : MonoBehaviour {
	/// <summary>
	/// Claimed in OnTriggerStay only while no seat holds it, and cleared in OnTriggerExit by the
	/// seat that holds it, so only one seat offers the use prompt at a time.
	/// </summary>
	public static GunSeat Usable;

	private Collider touching;
	
	public int ammunition = 1;
	public float reloadTime;
	public ReticleType reticleType;
	public float sightRatio = 0.05f;
	public float shake;
	public float fovChange;
	public Vector3 maxAngles = Vector3.zero;
	public Vector3 screenPosition = Vector3.zero;
	public enum ReticleType { Cross = 0, Circle }

	protected int currentAmmunition;
	/// <summary>
	/// Seconds since Fire1 was last held; LocalUpdate resets it on every frame with Fire1 held, so
	/// reloading only counts while not firing.
	/// </summary>
	protected float reloadingFor;
	protected float reloadSpeed;
	protected SpawnPoint shooter;
	protected Transform barrel;
	protected Transform sitsT;
	protected Transform me;
	protected float seatedTime;
	protected Vector3 reticle = Vector3.zero;
	protected CharacterController controller;
	protected CharacterWalker walker;
	protected Camera cam;
	protected Transform camT;
	protected Transform target;
	protected Rect sightRect;
	protected Rect crosshairRect;
	/// <summary>
	/// Seconds until the next target scan; a found target is kept for one second.
	/// </summary>
	protected float timeToTarget;
	/// <summary>
	/// Resting pitch (x) and yaw (y) read in Awake; the aim limits and ResetAngles are measured
	/// from these.
	/// </summary>
	private Vector3 startAngles;

	public float effectiveRange = 1500;

	public bool locksOn;
	public Guns.Type gunType;
	public GunMount mountPoint;
	public bool networkSingleShots;
	public string tipKey = "";
	private long lastTimestamp;
	public bool localObject = true;

	private InterpolatedQuaternion lerp;
	public Transform pitchTransform;
	public Transform yawTransform;

	public Transform focus;
	private Quaternion originalFocusR;
	private Vector3 originalFocusP;

	/// <summary>
	/// Camera aim offset in degrees (x pitch, y yaw) ahead of the gun; LockAngles adds mouse input
	/// to it and subtracts whatever the gun turns.
	/// </summary>
	protected Vector2 lookAway = Vector2.zero;
	private Vector2 lookAwayLimit;

	protected Vector3 shaky = Vector3.zero;
	private Vector3 playerReturn;
	private Vector3 colliderCenter;

	private bool registered;

	public int invert;

	private MuseEvent fireEvent;
	public MuseRemoteObject remote;

	public bool InUse{
		// True while a local player sits here, or while another peer controls the seat.
		get { return sitsT != null || ! localObject; }
	}

	public bool LocalObject{
		// Without a network object the seat counts as local; otherwise it is local when this peer
		// controls it or nobody does.
		get { return remote == null || remote.IsLocal || remote.IsUncontrolled;}
	}

	public float ReloadPercent{
		get { return reloadingFor/reloadTime; }
	}
	
	void Awake(){
		me = transform;
		shooter = GetComponentInChildren(typeof(SpawnPoint)) as SpawnPoint;
		barrel = shooter.transform;
		startAngles = new Vector3(pitchTransform.localEulerAngles.x, yawTransform.localEulerAngles.y, 0);
		lookAwayLimit = new Vector2(maxAngles.x, maxAngles.y);
		originalFocusR = focus.localRotation;
		originalFocusP = focus.localPosition;
		lerp = new InterpolatedQuaternion(pitchTransform.localRotation, 4.0f);
		currentAmmunition = ammunition;
		// Vertical aim follows the Inverted Y option, as MouseLook does.
		invert = PlayerPrefs.GetInt("InvertY", 0) > 0 ? -1 : 1;
	}

	/// <summary>
	/// The mount hands over its network object before the first frame, so the seat listens to it
	/// from here.
	/// </summary>
	void Start(){
		if(!registered){
			SpriteHUD.Instance.RegisterGun(this);
			registered = true;
		}
		if(remote != null){
			remote.onRemoteUpdate += OnRemoteUpdate;
			remote.onCustomEvent += OnCustomEvent;
			// Remote peers receive fireEvent for each single shot, and OnCustomEvent spawns that
			// shot on their copy.
			fireEvent = new MuseEvent(remote.MyView.Id, FireAction, MuseEvent.Scope.Public);
		}
	}

	void Update(){
		// Lock-on looks inside the middle of the screen, sightRatio of its size each way.
		sightRect = new Rect(Screen.width * (0.5f - sightRatio), Screen.height * (0.5f - sightRatio), Screen.width * sightRatio * 2, Screen.height * sightRatio * 2);
		// Where the gun is on screen, for its marker on the HUD.
		screenPosition = PlayerCamera.Main.WorldToScreenPoint(me.position);
		// UseTest runs on both paths, so on a remotely controlled seat a player can still sit if
		// its view is not locked.
		UseTest();
		if(LocalObject){
			LocalUpdate();
			if(sitsT != null){
				SpriteHUD.Instance.SetReticle(target != null ? Color.red : Color.white, reticleType, reticle, currentAmmunition, ammunition, ReloadPercent);
			}
		}else{
			RemoteUpdate();
		}
		// Runs every frame, refreshing localObject; it only publishes while this peer controls the
		// seat in a network game.
		SendUpdates();
	}

	void SetGunName(string gunName){
		name = gunName;
	}

	public virtual void RemoteUpdate(){
		lerp.Update();
		Quaternion lerpedAngles = lerp.Value;
		Vector3 newEuler = lerpedAngles.eulerAngles;
		// Only yaw from the interpolated rotation goes to the yaw transform and only pitch to the
		// pitch transform, and each keeps its other axes.
		yawTransform.localRotation = Quaternion.Euler(yawTransform.localRotation.eulerAngles.x, newEuler.y, yawTransform.localRotation.eulerAngles.z);
		pitchTransform.localRotation = Quaternion.Euler(newEuler.x, pitchTransform.localRotation.eulerAngles.y, pitchTransform.localRotation.eulerAngles.z);
	}
	
	public virtual void LocalUpdate() {
		if (sitsT != null) {
			if (cam != null){
				if(Time.timeScale > 0){
					seatedTime += Time.deltaTime;
					if(timeToTarget > 0){
						timeToTarget -= Time.deltaTime;
					}else{
						target = null;
						// Takes the first target in AllTargets that is in front of the camera,
						// nearer than effectiveRange (screen z is distance from the camera) and
						// inside sightRect.
						foreach(Target t in Target.AllTargets){
							if(t != null && t.me != null){
								Vector3 targetScreenPos = cam.WorldToScreenPoint(t.me.position);
								if(targetScreenPos.z > 0 && targetScreenPos.z < effectiveRange){
									if(sightRect.Contains(targetScreenPos)){
										target = t.me;
										timeToTarget = 1;
										break;
									}
								}
							}
						}
					}

					if (currentAmmunition > 0) {
						if (Input.GetButton("Fire1")) {
							shooter.defaultTarget = target;
							// Single-shot guns fire once whenever the SpawnPoint's recharge has
							// run out, add a full shake kick, narrow the field of view by
							// fovChange and pull the focus back, and tell remote peers to fire
							// too.
							if (networkSingleShots) {
								if (shooter.RechargeTime <= 0) {
									shaky += UnityEngine.Random.insideUnitSphere * shake;
									if(fovChange != 0){
										PlayerCamera.Main.fieldOfView = 60-fovChange;
										focus.position -= focus.forward * fovChange * 0.05f;
									}
									
									shooter.Spawn();
									if(MuseMultiplayerGame.IsNetworkGame && remote != null){
										remote.SendCustomEvent(fireEvent);
									}
								}
							} else {
								// Continuous guns only hold shooter.spawn on, with shake scaled by
								// frame time; SendUpdates sends that flag to other peers.
								shaky += UnityEngine.Random.insideUnitSphere * shake * Time.deltaTime;
								shooter.spawn = true;
							}
							
							// Because holding Fire1 keeps this at zero, a reload needs reloadTime
							// seconds without firing.
							reloadingFor = 0.0f;
						} else {
							shooter.spawn = false;
						}
					}
					
					if(Input.GetButtonUp("Fire1")){
						shooter.spawn = false;
						target = null;
						shooter.defaultTarget = null;
					}
					
					LockAngles();
					
					
				}else{
					ResetAngles();
				}
			}else{
				ResetAngles();
			}
		} else {
			ResetAngles();
		}
		
		if (currentAmmunition <= 0) {
			shooter.spawn = false;
		}
		
		reloadingFor += Time.deltaTime;
		// A reload refills the whole magazine at once, reloadTime seconds after the last frame
		// with Fire1 held; while ammunition is full, reloadingFor keeps growing past reloadTime.
		if(reloadingFor >= reloadTime && currentAmmunition < ammunition){
			reloadingFor = 0.0f;
			currentAmmunition = ammunition;
		}
	}

	public void DidPause(bool pause){
		if(pause){
			shooter.spawn = false;
		}
	}

	public void OnSpawn(){
		currentAmmunition--;
	}
	
	public void ResetAngles(){
		Vector3 yaw = yawTransform.localEulerAngles;
		if(yaw.y != startAngles.y){
			// Lerping by Time.deltaTime eases each axis back toward rest a little each frame, more
			// slowly as it gets closer, and not at all when deltaTime is 0.
			yawTransform.localRotation = Quaternion.Lerp(yawTransform.localRotation, Quaternion.Euler(yawTransform.localEulerAngles.x, startAngles.y, yawTransform.localEulerAngles.z), Time.deltaTime);
		}
		
		Vector3 pitch = pitchTransform.localEulerAngles;
		if(pitch.x != startAngles.x){
			pitchTransform.localRotation = Quaternion.Lerp(pitchTransform.localRotation, Quaternion.Euler(startAngles.x, pitchTransform.localEulerAngles.y, pitchTransform.localEulerAngles.z), Time.deltaTime);
		}
	}

	void UseTest(){
		if(enabled && sitsT == null && Time.timeScale > 0){
			if(Input.GetButtonDown("Use")){
				if(touching != null && touching.gameObject.CompareTag("Player")){
					Input.ResetInputAxes();

					if(MuseMultiplayerGame.IsNetworkGame){
						// In a network game the player may sit if this peer already controls the
						// seat or nobody holds its lock; sitting then takes control and locks the
						// view, which blocks this path on other peers.
						if(LocalObject || !remote.MyView.IsLocked){
							sitsT = touching.transform;
							SeatPlayer();
							if(remote != null){
								Debug.Log(string.Format("{0} TakeControl from {2}/{3} @{1}", MuseMultiplayerGame.Current.LocalPlayer.UserId, MuseMultiplayerClient.Instance.ServerTime, remote.MyView.Controller, remote.MyView.LockOwner));
								remote.TakeControl();
								remote.MyView.Lock();
							}
						}
					}else{
						sitsT = touching.transform;
						SeatPlayer();
					}
				}
			}
		}
	}
	
	void OnTriggerStay(Collider other) {
		// Only the first player collider to stay inside the trigger is taken, and only while this
		// seat is empty and no seat holds Usable.
		if (Usable == null && sitsT == null && touching == null && other.gameObject.CompareTag("Player")) {
			Usable = this;
			touching = other;
			SpriteHUD.Instance.ShowUseGun();
		}
	}

	private void OnMissionEnd(){
		UnseatPlayer();
		enabled = false;
	}
	
	void OnShipDeath(){
		UnseatPlayer();
		enabled = false;
	}

	private bool released;
	
	void MoveSeatedPlayer() {
		// Movement input cannot unseat the player during the first half second after sitting.
		if(seatedTime >= 0.5f && (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0)){
			// A fresh Horizontal press, or a Vertical press after a release was recorded, unseats
			// the player; releasing either key only records the release.
			if(released && Input.GetButtonDown("Vertical") || Input.GetButtonDown("Horizontal")){
				UnseatPlayer();
				Input.ResetInputAxes();
				released = false;
			}else if(Input.GetButtonUp("Vertical") || Input.GetButtonUp("Horizontal")){
				Input.ResetInputAxes();
				released = true;
			}
		}else{
			CapsuleCollider col = collider as CapsuleCollider;
			Vector3 groundUntwist = me.TransformDirection(col.center);
			// Moves the controller by the gap between the player and the seat collider's
			// world-space center, which keeps the player at the seat as the ship moves, and turns
			// the player with the gun's yaw.
			Vector3 playerDisplacement = new Vector3(me.position.x - sitsT.position.x + groundUntwist.x, me.position.y - sitsT.position.y + groundUntwist.y, me.position.z - sitsT.position.z + groundUntwist.z);
			if(controller){
				controller.Move(playerDisplacement);
				controller.transform.rotation = yawTransform.rotation;
			}
		}
	}
	
	/// <summary>
	/// Switches to first-person view through focus, hides the player's mesh, plays the gunner
	/// animation and stops the animation from following input.
	/// </summary>
	void SeatPlayer() {
		SpriteHUD.Instance.HideUseGun();
		PlayerCamera.playerCam.SetView(PointOfView.First);
		PlayerCamera.playerCam.focus = focus;
		walker = sitsT.GetComponent(typeof(CharacterWalker)) as CharacterWalker;
		controller = sitsT.GetComponent(typeof(CharacterController)) as CharacterController;
		SkinnedMeshRenderer mesh = sitsT.GetComponentInChildren(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
		if(mesh){
			mesh.enabled = false;
		}
		AnimationManager anim = sitsT.GetComponentInChildren(typeof(AnimationManager)) as AnimationManager;
		if(anim){
			anim.CrossFadeAnimation("gunner");
			anim.respondToInput = false;
		}
		
		walker.Seated = true;
		
		cam = PlayerCamera.playerCam.camera;
		camT = cam.transform;
		
		lookAway = Vector2.zero;

		// The tip appears 0.2 seconds after sitting down, and only outside network games.
		if(tipKey != "" && !MuseMultiplayerGame.IsNetworkGame){
			Invoke("TryShowHelp", 0.2f);
		}
	}

	void TryShowHelp(){
		// Adding the key to tipsViewed shows each tip once per campaign; CampaignJSON saves that
		// list.
		if(Campaign.Instance != null && !Campaign.Instance.tipsViewed.Contains(tipKey)){
			IcarusGameWindows.ShowGunTutorial();
			PopupHelp.Instance.OnOnetimeHelpEvent(tipKey);
			Campaign.Instance.tipsViewed.Add(tipKey);
		}
	}
	
	private void UnseatPlayer() {
		if(sitsT){
			seatedTime = 0;
			// Reverses SeatPlayer: third-person view if first-person was active, focus back on the
			// player, field of view 60, and mesh and animation input restored.
			if(PlayerCamera.playerCam.View == PointOfView.First){
				PlayerCamera.playerCam.SetView(PointOfView.Third);
			}
			PlayerCamera.playerCam.focus = sitsT;
			PlayerCamera.Main.fieldOfView = 60;
			if(walker){
				walker.Seated = false;
			}
			SkinnedMeshRenderer mesh = sitsT.GetComponentInChildren(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
			if(mesh){
				mesh.enabled = true;
			}
			AnimationManager anim = sitsT.GetComponentInChildren(typeof(AnimationManager)) as AnimationManager;
			if(anim){
				anim.respondToInput = true;
			}
			
			mountPoint.DismountPlayer(sitsT);
			sitsT = null;
			cam = null;
			camT = null;
			shooter.spawn = false;
			target = null;
			shooter.defaultTarget = null;
			
			SpriteHUD.Instance.HideReticle();
			
			focus.localRotation = originalFocusR;
			focus.localPosition = originalFocusP;
			// Gives up the network lock taken in UseTest so another peer can sit.
			if(remote != null && MuseMultiplayerGame.IsNetworkGame){
				remote.ReleaseLock();
			}
		}
	}
	
	private const float NoDataControlTimeout = 3.0f;
	private Vector3 lastRet = Vector3.zero;
	
	const int samplesRequired = 4;
	List<Vector2> mouseSamples = new List<Vector2>();
	const float sampleWeight = 0.25f;
	string controllerStr = "";
	string lastControllerStr = "";

	/// <summary>
	/// The first three calls return the raw sample; after that each call adds the newest sample,
	/// sums the four at 0.25 each and drops the oldest. For example, x inputs 4, 0, 0, 0 give 1.
	/// </summary>
	Vector2 SmoothedInput(){
		Vector2 instant = new Vector2(Input.GetAxis("Mouse X") * MuseWinSettings.mouseScaling.x, Input.GetAxis("Mouse Y") * MuseWinSettings.mouseScaling.y);
		mouseSamples.Add(instant);
		if(mouseSamples.Count < samplesRequired){
			return instant;
		}else{
			Vector2 current = Vector3.zero;
			foreach(Vector2 s in mouseSamples){
				current += s * (sampleWeight);
			}
			mouseSamples.RemoveAt(0);
			return current;
		}
	}
	
	/// <summary>
	/// Mouse input moves lookAway within lookAwayLimit; the gun then turns toward that offset and
	/// the turn is taken back out of lookAway, so the camera leads and the barrel follows.
	/// </summary>
	public void LockAngles(){
		Vector2 mouseInput = SmoothedInput();

		float turnAmount = 10f;
		float turnAmountV = 8f;
		turnAmount *= mouseInput.x;
		// Mouse up gives a negative pitch step, which raises the view; invert flips this when
		// Inverted Y is on.
		turnAmountV *= -mouseInput.y * invert;
		
		focus.localPosition = MathLib.Lerp3(focus.localPosition, originalFocusP, Time.deltaTime*2);
		
		lookAway.y += turnAmount;
		lookAway.y = MathLib.Clamp(lookAway.y, -lookAwayLimit.y, lookAwayLimit.y);
		
		lookAway.x += turnAmountV;
		lookAway.x = MathLib.Clamp(lookAway.x, -lookAwayLimit.x, lookAwayLimit.x);
		
		focus.localRotation = originalFocusR * Quaternion.Euler(lookAway.x, lookAway.y, 0);
		
		focus.LookAt(focus.position + focus.forward);
		focus.localRotation *= Quaternion.Euler(shaky);
		shaky = MathLib.Lerp3(shaky, Vector3.zero, Time.deltaTime*2);
		
		if(fovChange != 0){
			PlayerCamera.Main.fieldOfView = Mathf.Lerp(PlayerCamera.Main.fieldOfView, 60, Time.deltaTime);
		}
		
		// localEulerAngles runs from 0 to 360, so values above 180 are mapped to negatives (350
		// becomes -10) to get signed offsets from rest.
		float deltaPitchX = pitchTransform.localEulerAngles.x - startAngles.x;
		float deltaYawY = yawTransform.localEulerAngles.y - startAngles.y;
		if(deltaPitchX > 180){
			deltaPitchX = -(360 - deltaPitchX);
		}
		if(deltaYawY > 180){
			deltaYawY = -(360 - deltaYawY);
		}
		
		// When one transform handles both axes, pitch and yaw are set in one rotation; either way
		// the gun is clamped to startAngles plus or minus maxAngles.
		if(yawTransform == pitchTransform){
			pitchTransform.localRotation = 
			    Quaternion.Euler(startAngles.x + MathLib.Clamp(deltaPitchX, -maxAngles.x, maxAngles.x), 
			                     startAngles.y + MathLib.Clamp(deltaYawY, -maxAngles.y, maxAngles.y), 
			                     yawTransform.localEulerAngles.z);
		}else{
			yawTransform.localRotation = 
			    Quaternion.Euler(yawTransform.localEulerAngles.x, 
			                     startAngles.y + MathLib.Clamp(deltaYawY, -maxAngles.y, maxAngles.y), 
			                     yawTransform.localEulerAngles.z);
			pitchTransform.localRotation = 
			    Quaternion.Euler(startAngles.x + MathLib.Clamp(deltaPitchX, -maxAngles.x, maxAngles.x), 
			                     pitchTransform.localEulerAngles.y, 
			                     pitchTransform.localEulerAngles.z);
		}
		
		// The gun turns six times the remaining offset per second, capped at 120 degrees per
		// second in yaw and 90 in pitch: a 10 degree yaw offset at 0.02 seconds per frame turns
		// 1.2 degrees, under the 2.4 cap.
		turnAmount = lookAway.y * Time.deltaTime * 6f;
		turnAmountV = lookAway.x * Time.deltaTime * 6f;
		
		MathLib.RefClamp(ref turnAmountV, -90 * Time.deltaTime, 90 * Time.deltaTime);
		MathLib.RefClamp(ref turnAmount, -120 * Time.deltaTime, 120 * Time.deltaTime);
		
		deltaYawY += turnAmount;
		deltaPitchX += turnAmountV;
		
		if(deltaPitchX > 180){
			deltaPitchX = -(360 - deltaPitchX);
		}
		if(deltaYawY > 180){
			deltaYawY = -(360 - deltaYawY);
		}
		
		Quaternion yawTempR = yawTransform.localRotation; 
		Quaternion pitchTempR = pitchTransform.localRotation;
		
		// A step is applied and removed from lookAway only while the gun is strictly inside its
		// limit on that axis; at the limit the camera offset stays.
		if(deltaYawY > -maxAngles.y &&	deltaYawY < maxAngles.y){
			yawTempR = yawTransform.localRotation * Quaternion.Euler(0, turnAmount, 0);
			lookAway.y -= turnAmount;
		}
		
		if(deltaPitchX > -maxAngles.x &&	deltaPitchX < maxAngles.x){
			pitchTempR = pitchTransform.localRotation * Quaternion.Euler(turnAmountV, 0, 0);
			lookAway.x -= turnAmountV;
		}
		
		yawTransform.localRotation = Quaternion.Lerp(yawTransform.localRotation, yawTempR, sampleWeight);
		pitchTransform.localRotation = Quaternion.Lerp(pitchTransform.localRotation, pitchTempR, sampleWeight);
		yawTransform.localRotation = yawTempR;
		pitchTransform.localRotation = pitchTempR;
		
		// Each frame the reticle eases a quarter of the way toward the viewport point where the
		// barrel's line reaches effectiveRange.
		reticle = lastRet + (sampleWeight * (PlayerCamera.Main.WorldToViewportPoint (barrel.position + barrel.forward*effectiveRange) - lastRet));
		lastRet = reticle;
		
		MoveSeatedPlayer();
	}
	
	void OnTriggerExit(Collider other) {
		// Leaving the trigger unseats only the player who sits here; the prompt is cleared only if
		// this seat holds Usable.
		if(sitsT && other.gameObject.tag == "Player" && sitsT == other.transform){
			UnseatPlayer();
		}
		
		if (Usable == this) {
			Usable = null;
			touching = null;
			SpriteHUD.Instance.HideUseGun();
		}
	}
	
	public virtual void SendUpdates(){
		// Unity reports a destroyed component as equal to null, so calls that arrive after the
		// seat is gone stop here.
		if (this == null)
			return;
			
		SetLocalControl(LocalObject);
			
		if(MuseMultiplayerGame.IsNetworkGame && LocalObject && remote != null){
			Vector3 yaw = yawTransform.localRotation.eulerAngles;
			Vector3 pitch = pitchTransform.localRotation.eulerAngles;

			Vector3 newFacing = new Vector3(pitch.x, yaw.y, 0);
			// Field 12 carries pitch in x and yaw in y, flag 0 the continuous-fire state and
			// AmmoField the round count; OnRemoteUpdate reads the same slots.
			StandardFields.SetVector3(remote.MyView, 12, newFacing);
			remote.MyView.SetFlag(0, shooter.spawn);
			remote.MyView.SetInteger(AmmoField, currentAmmunition);
		}
	}
	
	protected const int AmmoField = 100, FireAction = 1;

	public void SetLocalControl(bool local){
		localObject = local;
		
		shooter.SendMessage("SetLocal", local);
		// If another peer has taken control while a local player sits here, that player is
		// unseated and the use prompt is released.
		if(remote != null && !remote.IsLocal && sitsT != null){
			UnseatPlayer();
			if(Usable == this){ Usable = null; };
			if(touching != null){ touching = null; }
		}
	}

	public virtual void OnRemoteUpdate(){
		if (this == null)
			return;
			
		SetLocalControl(LocalObject);
		
		if(!LocalObject){
			Vector3 nr = StandardFields.GetVector3(remote.MyView, 12);
			Quaternion newRot = Quaternion.Euler(nr);
			lerp.AddDataPoint(newRot);
			// Single-shot guns ignore the fire flag; their shots arrive only through
			// OnCustomEvent.
			bool spawn = networkSingleShots ? false : remote.MyView.GetFlag(0);
			shooter.spawn = spawn;
			currentAmmunition = (int)remote.MyView.GetInteger(AmmoField);
		}
	}
	
	public void OnControlChange(ObjectView view, int controller){
		Debug.Log(string.Format("Server switched control of {0} to {1}/{2} @{3}", 
                           view.Id, 
                           view.Controller, 
                           view.LockOwner,
		                   MuseMultiplayerClient.Instance.ServerTime));
		SetLocalControl(LocalObject);
	}

	public virtual void OnCustomEvent(MuseEvent evt){
		if(!LocalObject){
			// Only copies controlled elsewhere spawn the shot, because the controlling side
			// already fired it in LocalUpdate.
			shooter.Spawn();
		}
	}
}
