/*
 * Builds and runs a sprite-based HUD on a UISpriteManager. Start creates nearly every sprite once,
 * mostly hidden. While hudActive, Update lays them out again whenever the screen size changes, and
 * each frame it refreshes the radar, the damage dials, the repair alerts, the gun markers, the
 * cargo bar and the distance counter. Other code drives the HUD through the static Instance:
 * reticle calls, Show/Hide pairs, hit flashes, and registration of radar blips and guns. The
 * nested Dial, Counter and ScreenBorder classes each group several sprites that move and fade
 * together. Awake runs before Start, so repairPoints is already filled when Start builds one alert
 * per repair point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpriteHUD : MonoBehaviour{
	/// <summary>
	/// Set in Awake, so any caller that runs after this component awakes can reach the HUD.
	/// </summary>
	public static SpriteHUD Instance;
	public UIFont TrajanProBold30;
	public UIFont TrajanProBold30Grad;
	public UIFont TrajanProBold12Grad;
	
	/// <summary>
	/// Declared but not read anywhere in this class.
	/// </summary>
	int halfOffset;
	/// <summary>
	/// Found lazily in Update once PlayerCamera.Main exists. Radar drawing is skipped until then.
	/// </summary>
	Transform cameraT;
	
	public AudioClip fullyRepairedSound;

	UISpriteManager		ui;					
	UISprite			radarSprite, 
						tinyBoat,
						labels;
	Dial				rEngine,
						lEngine,
						cargoBay,
						zeppelin,
						rigging;
	UISprite			cargoDisplay,
						cargoBar,
						reticleCross,
						reticleCircle,
						reloadProgress;
	UIMutableText		reload;
	UISprite			repairMeter, repairBar, repairBarFull;
	UISprite			repairPoint1, repairPoint2, repairPoint3, repairPoint4;
	UIMutableText		repairLabel;
	ScreenBorder		useGun,
						useRepair;	
	Counter				distance,
						ammo;
	
	/// <summary>
	/// Filled through RegisterBlip and UnregisterBlip. Update draws at most blipSprites.Count of
	/// these.
	/// </summary>
	List<RadarBlip>		radarBlips 	= new List<RadarBlip>();
	/// <summary>
	/// Parallel to gunSprites: RegisterGun adds one entry to each list, so index i in one list
	/// matches index i in the other.
	/// </summary>
	List<GunSeat>		guns		= new List<GunSeat>();
	/// <summary>
	/// Parallel to repairAlerts: Start adds one alert for each entry, in the same order.
	/// </summary>
	List<RepairPoint>	repairPoints= new List<RepairPoint>();
	
	/// <summary>
	/// Cleared by Deactivate. After that, Update does no layout or refresh work at all.
	/// </summary>
	public bool 		hudActive	= true;
	
	/// <summary>
	/// Fixed pool of hit-flash crosses. FlashWeaponHit uses the first inactive one and drops the
	/// hit if all ten are busy.
	/// </summary>
	UISprite[]			
		flashCrosses 	= new UISprite[10];
	List<UISprite>		
		blipSprites 	= new List<UISprite>(),
		repairAlerts 	= new List<UISprite>();
	List<UIMutableText>	
		repairLabels	= new List<UIMutableText>();
	List<UISprite>		gunSprites		= new List<UISprite>();
	
	/// <summary>
	/// Starts at zero so the layout block in Update runs on the first frame, then again after every
	/// resolution change.
	/// </summary>
	Vector2 screenSize = Vector2.zero;
	
	void Awake(){
		Instance = this;
		ui = (UISpriteManager)GetComponent(typeof(UISpriteManager));
		
		// Done in Awake rather than Start so the list is complete before Start creates the
		// matching alert sprites.
		foreach (RepairPoint r in FindObjectsOfType(typeof(RepairPoint))){
			repairPoints.Add(r);
		}
		if (Campaign.Instance == null){
			Campaign.Instance = new Campaign();
		}
	}
	
	/// <summary>
	/// All sprites are created hidden here. Only the labels, radar, boat icon and cargo display are
	/// faded in over one second at the end. Positions are left for Update's first layout pass.
	/// </summary>
	void Start(){
		radarSprite = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.Radar);
		cargoBar = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(90f, 2f), 
									HUDSprites.RedBar);
		cargoDisplay = ui.AddSprite(	false, 
										Vector2.zero, 
										new Vector2(1f, 1f), 
										HUDSprites.Cargo);
		labels = ui.AddSprite(	false, 
								Vector2.zero, 
								new Vector2(1f, 1f), 
								HUDSprites.Labels);
		// Each dial follows the hitbox Target with the given name. If that target is missing or
		// disabled, Dial shows a blank face and has no label.
		rEngine = new Dial(	HUDSprites.Dial, 
									ui, 
									Target.ByName("engine_right_hitbox"), 
									TrajanProBold12Grad, 
									Strings.rREngine, 
									TrajanProBold30);
		lEngine = new Dial(	HUDSprites.Dial, 
									ui, 
									Target.ByName("engine_left_hitbox"), 
									TrajanProBold12Grad, 
									Strings.rLEngine, 
									TrajanProBold30);
		zeppelin = new Dial(HUDSprites.Dial,
									ui,
									Target.ByName("zeppelin_hitbox"),
									TrajanProBold12Grad,
									Strings.rZeppelin,
									TrajanProBold30);
		rigging = new Dial(	HUDSprites.Dial,
									ui,
									Target.ByName("rigging_hitbox"),
									TrajanProBold12Grad,
									Strings.rRigging,
									TrajanProBold30);
		cargoBay = new Dial(HUDSprites.Dial,
									ui,
									Target.ByName("hull_hitbox"),
									TrajanProBold12Grad,
									Strings.rCargoBay,
									TrajanProBold30);
		reticleCross = ui.AddSprite(false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.ReticleCross);
		for (int i = 0; i < flashCrosses.Length; i++){
			flashCrosses[i] = ui.AddSprite(false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.ReticleCrossFlash);
		}
		reticleCircle = ui.AddSprite(	false, 
										Vector2.zero, 
										new Vector2(1f, 1f),
				                     	HUDSprites.ReticleCircle);
		reloadProgress = ui.AddSprite(	false, 
										Vector2.zero, 
										new Vector2(1f, 1f), 
										HUDSprites.GreenBar);
		reload = ui.AddSpriteText(	Strings.reloading, 
									TrajanProBold30, 
									new Vector2(0f, 0f), 
									new Vector2(.65f, .65f));
		repairBar = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.RedBar);
		repairBarFull = ui.AddSprite(	false, 
										Vector2.zero, 
										new Vector2(1f, 1f), 
										HUDSprites.RepairedBar);
		repairMeter = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.RepairMeter);
		repairPoint1 = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.RepairPointer);
		repairPoint2 = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.RepairPointer);
		repairPoint3 = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.RepairPointer);
		repairPoint4 = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.RepairPointer);
		repairLabel = ui.AddSpriteText(	Strings.repairing, 
									TrajanProBold30, 
									new Vector2(0f, 0f), 
									new Vector2(.65f, .65f));
		// Six digits for the distance readout, shown from the start. The ammo counter has three
		// digits and stays hidden until SetReticle turns it on.
		distance 		= new Counter(6, 
									  ui,
									  HUDSprites.SmallDigits);
		distance.spacing	= 19;
		distance.active		= true;
		
		ammo				= new Counter(3,
										 ui,
										 HUDSprites.SmallDigits);
		ammo.active 		= false;
		ammo.spacing		= 12;
		
		useGun				= new ScreenBorder(	HUDSprites.UseGunL,
												HUDSprites.UseGunR,
												HUDSprites.UseGunT,
												HUDSprites.UseGunB,
												Strings.clickToMountGun,
												TrajanProBold30Grad,
												ui);
		useRepair			= new ScreenBorder(HUDSprites.UseRepairL,
										   HUDSprites.UseRepairR,
										   HUDSprites.UseRepairT,
										   HUDSprites.UseRepairB,
										   Strings.clickToRepair,
										   TrajanProBold30Grad,
										   ui);
		tinyBoat = ui.AddSprite(	false, 
									Vector2.zero, 
									new Vector2(1f, 1f), 
									HUDSprites.TinyBoat);
		// Fifty blip sprites are allocated up front, which caps how many radar contacts can be
		// drawn in one frame.
		for (int i = 0; i < 50; i++){
			blipSprites.Add(ui.AddSprite(	false, 
										 Vector2.zero, 
										 new Vector2(1f, 1f), 
										 HUDSprites.TinyPlane));
		}
		
		foreach (RepairPoint r in repairPoints){
			repairAlerts.Add(ui.AddSprite(	false,
						 Vector2.zero,
						 new Vector2(1f, 1f),
						 HUDSprites.RedArrow));
			// The switch uses the scene object's name, so a repair point with any other name gets
			// an alert but no label.
			switch (r.name){
			case "Zeppelin":
				UIMutableText zeppelinLabel = ui.AddSpriteText(	Strings.rZeppelin, 
										TrajanProBold30, 
										new Vector2(0f, 0f), 
										new Vector2(.65f, .65f));
				zeppelinLabel.SetColor = new Color(.94509804f,.9098039f,.65882355f);
				repairLabels.Add (zeppelinLabel);
				zeppelinLabel.Deactivate(0f);
				break;
			case "R. Engine":
				UIMutableText rightEngineLabel = ui.AddSpriteText(	Strings.rREngine, 
										TrajanProBold30, 
										new Vector2(0f, 0f), 
										new Vector2(.65f, .65f));
				rightEngineLabel.SetColor = new Color(.94509804f,.9098039f,.65882355f);
				repairLabels.Add (rightEngineLabel);
				rightEngineLabel.Deactivate(0f);
				break;
			case "L. Engine":
				UIMutableText leftEngineLabel = ui.AddSpriteText(	Strings.rLEngine, 
										TrajanProBold30, 
										new Vector2(0f, 0f), 
										new Vector2(.65f, .65f));
				leftEngineLabel.SetColor = new Color(.94509804f,.9098039f,.65882355f);
				repairLabels.Add (leftEngineLabel);
				leftEngineLabel.Deactivate(0f);
				break;
			case "Rigging":
				UIMutableText riggingLabel = ui.AddSpriteText(	Strings.rRigging, 
										TrajanProBold30, 
										new Vector2(0f, 0f), 
										new Vector2(.65f, .65f));
				riggingLabel.SetColor = new Color(.94509804f,.9098039f,.65882355f);
				repairLabels.Add (riggingLabel);
				riggingLabel.Deactivate(0f);
				break;
			case "Cargo Bay":
				UIMutableText cargoBayLabel = ui.AddSpriteText(	Strings.rCargoBay, 
										TrajanProBold30, 
										new Vector2(0f, 0f), 
										new Vector2(.65f, .65f));
				cargoBayLabel.SetColor = new Color(.94509804f,.9098039f,.65882355f);
				repairLabels.Add (cargoBayLabel);
				cargoBayLabel.Deactivate(0f);
				break;
			}
		}
		
		labels.Activate(1f);
		radarSprite.Activate(1f);
		tinyBoat.Activate(1f);
		cargoDisplay.Activate(1f);
		cargoBar.Activate(1f);
	}
	
	/// <summary>
	/// Hides the interactive overlays, then fades out every sprite that is still active over one
	/// second. It then clears hudActive so Update stops touching the HUD. It yields once so callers
	/// can run it with StartCoroutine.
	/// </summary>
	public IEnumerator Deactivate(){
		HideUseRepair();
		HideUseGun();
		HideCargo();
		HideRepair();
		HideReticle();
		foreach (UISprite s in ui.UISprites){
			if (s.Active){
				s.Deactivate(1f);
			}
		}
		hudActive	= false;
		yield return 0;
	}
	
	/// <summary>
	/// viewPos is a viewport position from 0 to 1. It is scaled by the screen size, and y is
	/// negated to fit the HUD's downward-negative coordinates. With zero ammo, this shows the
	/// reload label and a progress bar instead of the ammo counter.
	/// </summary>
	public void SetReticle(Color reticleColor,
	                       GunSeat.ReticleType type,
	                       Vector2 viewPos,
	                       int ammoCount,
	                       int maxAmmo,
	                       float reloadingProgress){
		UISprite reticle	= null;
		float size			= 8f;
		// Only Cross and Circle assign a reticle. Each hides the other shape, so only one reticle
		// is ever shown.
		switch (type){			
		case GunSeat.ReticleType.Cross:
			size = 32f;
			reticle = reticleCross;
			reticleCircle.Deactivate(0f);				
			break;
		case GunSeat.ReticleType.Circle:
			size = 32f;
			reticle = reticleCircle;
			reticleCross.Deactivate(0f);
			break;
		}
		// When the gun is empty, the reticle is only moved, not activated. The reload bar is 24 *
		// reloadingProgress wide, so a progress of 0.5 gives 12.
		if (ammoCount == 0){
			size 					= 32f;
			reload.Activate(0f);
			reloadProgress.Activate(0f);
			reloadProgress.scale	= new Vector2(24f * reloadingProgress, 2f);
			reticle.UpperLeft 		= new Vector2(viewPos.x * Screen.width - size, -viewPos.y * Screen.height + size);
			reload.localPosition 	= new Vector2(viewPos.x * Screen.width - 65, -viewPos.y * Screen.height + (size*2f));
			reloadProgress.UpperLeft = new Vector2(viewPos.x * Screen.width - 50, -viewPos.y * Screen.height + (size + 6));
			ammo.active				= false;
		} else {
			reloadProgress.Deactivate(0f);
			reload.Deactivate(0f);
			reticle.Activate(0f);
			reticle.FadeColor(reticleColor, 0f);
			reticle.UpperLeft 		= new Vector2(viewPos.x * Screen.width - size, -viewPos.y * Screen.height + size);
			ammo.active				= true;
			// Clamped to 999 because the counter has three digits.
			ammo.Update(MathLib.Clamp(ammoCount, 0, 999));
			// Puts the counter two reticle-sizes to the right of the reticle's upper-left corner
			// and one size lower: 64 right and 32 down for a size of 32.
			ammo.position			= reticle.UpperLeft + new Vector2(size*2f, -size);
		}
	}
	
	public void HideReticle(){
		reticleCircle.Deactivate(0f);
		reticleCross.Deactivate(0f);
		reload.Deactivate(0f);
		reloadProgress.Deactivate(0f);
		ammo.active				= false;
	}
	
	/// <summary>
	/// p is in screen pixels with y pointing up. The flash is shifted by 32 on both axes before y
	/// is negated for the UI.
	/// </summary>
	public void FlashWeaponHit(Vector3 p){
		for (int i = 0; i < flashCrosses.Length; i++){
			if (!flashCrosses[i].Active){ 
				flashCrosses[i].UpperLeft = new Vector2(p.x - 32f,
					-(p.y - 32f));
				StartCoroutine(FlashWeaponHitRoutine(flashCrosses[i]));
				break;
			}
		}
	}
	
	/// <summary>
	/// Fades in over a random 25–60 ms, holds for that time plus 25 ms, then fades out over a new
	/// random duration. The sprite becomes free again for FlashWeaponHit once it is inactive.
	/// </summary>
	IEnumerator FlashWeaponHitRoutine(UISprite flashCross){
		float time = Random.Range(0.025f, 0.060f);
		flashCross.Activate(time);
		yield return new WaitForSeconds(time + 0.025f);
		time = Random.Range(0.025f, 0.060f);
		flashCross.Deactivate(time);
	}
	
	void Update(){
		if (hudActive){
			if (cameraT == null && PlayerCamera.Main != null){
				cameraT = PlayerCamera.Main.transform;
			}
			// Layout and FixSize run only when the resolution differs from the last one seen, not
			// every frame.
			if (screenSize.x != Screen.width || 
			    screenSize.y != Screen.height){
				radarSprite.UpperLeft 	= new Vector2(0, 0);
				distance.position		= new Vector2(191, -18);
				cargoDisplay.UpperLeft	= new Vector2((Screen.width-510)*0.5f, -(Screen.height-29));
				repairMeter.UpperLeft	= new Vector2((Screen.width-260)*0.5f, -(Screen.height*0.5f));
				// The four repair pointers share the meter's left edge ((width-260)/2 + 24), which
				// repairBar also uses. Each sits at a fixed offset from that edge.
				repairPoint1.UpperLeft	= new Vector2((Screen.width-260)*0.5f + 24f + 158.4f - 7f, -(Screen.height*0.5f) - 12f);
				repairPoint2.UpperLeft	= new Vector2((Screen.width-260)*0.5f + 24f + 118.799995f - 7f, -(Screen.height*0.5f) - 12f);
				repairPoint3.UpperLeft	= new Vector2((Screen.width-260)*0.5f + 24f + 69.299995f - 7f, -(Screen.height*0.5f) - 12f);
				repairPoint4.UpperLeft	= new Vector2((Screen.width-260)*0.5f + 24f, -(Screen.height*0.5f) - 12f);
				repairLabel.position	= new Vector2((Screen.width-repairLabel.Width)*0.5f + 24f, -(Screen.height*0.5f) - 34);
				labels.UpperLeft		= new Vector2(Screen.width-385,0f);
				labels.Depth			= 1;
				
				// The five dials are spaced about 70 pixels apart, measured in from the right edge
				// under the labels strip.
				lEngine.position		= new Vector2(Screen.width-367, -8f);
				rEngine.position		= new Vector2(Screen.width-297, -8f);
				cargoBay.position		= new Vector2(Screen.width-226, -8f);
				zeppelin.position		= new Vector2(Screen.width-156, -8f);
				rigging.position		= new Vector2(Screen.width-86, -8f);
				
				labels.FixSize();
				radarSprite.FixSize();
				distance.FixSize();
				cargoDisplay.FixSize();
				lEngine.FixSize();
				rEngine.FixSize();
				cargoBay.FixSize();
				zeppelin.FixSize();
				rigging.FixSize();
				
				reticleCircle.FixSize();
				reticleCross.FixSize();
				reload.FixSize();
				reloadProgress.FixSize();
				ammo.FixSize();
				
				repairMeter.FixSize();
				repairLabel.FixSize();
				repairPoint1.FixSize();
				repairPoint2.FixSize();
				repairPoint3.FixSize();
				repairPoint4.FixSize();
				useGun.FitToScreen();
				useRepair.FitToScreen();
				
				foreach (UISprite s in blipSprites){
					s.FixSize();
				}
				tinyBoat.FixSize();
				foreach (UISprite u in flashCrosses){
					u.FixSize();
				}
				screenSize.x = Screen.width;
				screenSize.y = Screen.height;
			}
			
			// InDanger only switches the alert and its label on or off with a pulsing fade.
			// Damaged decides whether the alert is placed on screen this frame.
			for (int i = 0; i < repairPoints.Count; i++){
				var p = repairPoints[i];
				if (p.InDanger && !repairAlerts[i].Active){
					repairAlerts[i].Activate(0.25f);
					repairAlerts[i].PhaseAlpha(0.5f);
					repairLabels[i].Activate(0.25f);
					repairLabels[i].PhaseAlpha(0.5f);
				} else if (!p.InDanger && repairAlerts[i].Active){
					repairAlerts[i].Deactivate(0.25f);
					repairLabels[i].Deactivate(0.25f);
				}
				if (p.Damaged){
					Vector3 sp	= PlayerCamera.Main.WorldToScreenPoint(p.me.position);
					// The point is in front of the camera and inside the screen rectangle.
					if (sp.z > 0 && 
					    sp.x > 0 && 
					    sp.x < Screen.width && 
					    sp.y > 0 && 
					    sp.y < Screen.height){
						float d;
						// The alert scale shrinks with depth: 1 nearer than 10, 0.5 beyond 30, and
						// linear in between. For example, z = 20 gives 1 - 10 * 0.025 = 0.75, and
						// both ends meet the clamps with no jump.
						if (sp.z > 30f){
							repairAlerts[i].scale = new Vector2(0.5f, 0.5f);
						} else if (sp.z < 10f){
							repairAlerts[i].scale = new Vector2(1f, 1f);
						} else {
							d	= 1 - (sp.z - 10) * 0.025f;
							repairAlerts[i].scale = new Vector2(d, d);
						}
						repairAlerts[i].rotation = Quaternion.Euler(0,0,0);
						repairAlerts[i].UpperLeft = new Vector2(sp.x - 32, -(sp.y + 32));
					} else {
						repairAlerts[i].scale 		= new Vector2(0.5f, 0.5f);
						// In front of the camera but off screen, the alert is clamped inside the
						// screen edges at half size.
						if (sp.z > 0f){
							repairAlerts[i].UpperLeft 	= new Vector2(
																			MathLib.Clamp(sp.x, -16, Screen.width-48),
																			-MathLib.Clamp(sp.y, 0, Screen.height-48));
						} else {
							// Behind the camera, screen x is mirrored (width minus the clamped x,
							// plus 32) and the alert is pinned to the top edge. If the point
							// projects into the lower half, it is moved to the bottom edge
							// instead.
							repairAlerts[i].UpperLeft	= new Vector2(
																			Screen.width
																			- (MathLib.Clamp(sp.x, 0, Screen.width)-32),
																			0f);
							if (sp.y < Screen.height*0.5f){
								repairAlerts[i].UpperLeft	= new Vector2(
																				repairAlerts[i].UpperLeft.x,
																				-(Screen.height-32));					
							}
						}
					}
					// The label sits to the right of the arrow and shrinks with it, so its offset
					// scales by the same factor.
					repairLabels[i].position	= repairAlerts[i].position + new Vector2(64f * repairAlerts[i].scale.x, -21 * repairAlerts[i].scale.y);
					repairLabels[i].scale		= repairAlerts[i].scale;
				}
			}
			// Loops over gunSprites.Count and reads guns by the same index, which relies on
			// RegisterGun keeping the two lists in step. Destroyed guns compare equal to null in
			// Unity and are skipped.
			for (int i = 0; i < gunSprites.Count; i++){
				var g		= guns[i];
				
				if (g != null){
					var sp 		= gunSprites[i];
					Vector3 p 	= g.screenPosition;
					if (p.z > 0){
						if (!sp.Active){
							sp.Activate(0f);
						}
						// Both scale and fade grow with depth past 5 and floor at 0.25. At z = 25,
						// scale is 1 - 20 * 0.025 = 0.5, and alpha 1 - 20 * 0.05 = 0 is clamped to
						// 0.25.
						float scale	= MathLib.Clamp(1f - (p.z-5f) * .025f, 0.25f, 1f);
						float alpha	= MathLib.Clamp(1f - (p.z-5f) * .05f, 0.25f, 1f);
						sp.FadeAlpha(alpha, 0f);
						sp.scale	= new Vector2(scale, scale);
						sp.position	= new Vector2(p.x - 32, -p.y);
					}else if (sp.Active){
						sp.Deactivate(0f);
					}
				}
			}
			lEngine.Update();
			rEngine.Update();
			cargoBay.Update();
			zeppelin.Update();
			rigging.Update();
			
			// Every blip sprite is hidden and the slots are handed out again from index 0 each
			// frame, so sprites are not tied to particular blips.
			int blipIndex = 0;
			if (cameraT != null){
				// Only the camera's yaw is used. Both the boat icon and the blip offsets turn with
				// the view, so the radar stays heading-up.
				Quaternion rotation = Quaternion.Euler(0, 0 ,cameraT.rotation.eulerAngles.y);
				foreach (UISprite s in blipSprites){
					if (s.Active){
						s.Deactivate(0f);
					}
				}
				tinyBoat.rotation = rotation;
				tinyBoat.UpperLeft = new Vector2(89, -72);
				foreach (RadarBlip b in radarBlips){
					if (b != null && blipIndex < blipSprites.Count){
						// World X/Z offsets are scaled by 0.05, so a contact 200 units away lands
						// 10 pixels from the radar centre at (91, -77).
						Vector3 relative	= rotation * 
							new Vector3(
								(b.Position.x-cameraT.position.x) * 0.05f,
								(b.Position.z-cameraT.position.z) * 0.05f,
								0.0f);
						// A 75-pixel radius at 0.05 scale means contacts beyond 1500 world units
						// are not drawn.
						if (relative.sqrMagnitude < 75f * 75f){
							UISprite s = blipSprites[blipIndex];
							s.UpperLeft = new Vector2(91f + relative.x, -77f - relative.y);
							s.rotation  = rotation * Quaternion.Euler(0, 0 ,-b.Rotation.y);
							s.Activate(0f);
							blipIndex++;
						}
					}
				}
			}
			// The bar width is (11 - TimeToRepair) * 4.95. With TimeToRepair at 6 it is 24.75, and
			// it reaches 0 at 11. The full-repair bar is kept the same size so it can replace the
			// bar when shown.
			if (RepairPoint.Manned != null){
				repairBar.scale			= new Vector2(
					(11f - RepairPoint.Manned.TimeToRepair) * 4.95f, 
					4f);
				repairBar.UpperLeft		= new Vector2((Screen.width-260)*0.5f + 24f, -(Screen.height*0.5f) - 15);
				repairBarFull.scale		= new Vector2(
					(11f - RepairPoint.Manned.TimeToRepair) * 4.95f, 
					4f);
				repairBarFull.UpperLeft	= new Vector2((Screen.width-260)*0.5f + 24f, -(Screen.height*0.5f) - 15);
			}
			if (ShipManager.Instance.cargo != null){
				// The cargo bar is PercentCargo * 95 wide.
				cargoBar.scale = new Vector2(ShipManager.Instance.cargo.PercentCargo * 95f, 1);
				cargoBar.UpperLeft = new Vector2((Screen.width - 400) * 0.5f + 83f, -(Screen.height - 18));
			}
			if (MissionManager.Instance != null){
				// Checkpoint races count the remaining distance down, floored and never below 0.
				// Survival mode counts the distance travelled up. In other modes the counter is
				// left as it was.
				if (MissionManager.Instance.Level.scoringMode == ScoringMode.CheckpointRace){
					distance.Update(Mathf.Max(0, Mathf.FloorToInt(MissionManager.Instance.DistanceToDestination)));
				}else if (MissionManager.Instance.Level.scoringMode == ScoringMode.Survival){
					distance.Update(Mathf.FloorToInt(MissionManager.Instance.distanceTraveled));
				}
			}
		}
	}

	public void ShowUseRepair(){
		useRepair.Activate(.1f);		
	}
	
	public void ShowUseGun(){
		useGun.Activate(.1f);
	}
	
	public void HideUseRepair(){
		useRepair.Deactivate(.1f);
	}
	
	public void HideUseGun(){
		useGun.Deactivate(.1f);
	}
	
	/// <summary>
	/// The label pulses through PhaseAlpha, while the meter parts fade in over 0.1 s.
	/// </summary>
	public void ShowRepair(){
		repairLabel.Activate(0f);
		repairLabel.PhaseAlpha(0.5f);
		repairMeter.Activate(.1f);
		repairPoint1.Activate(.1f);
		repairPoint2.Activate(.1f);
		repairPoint3.Activate(.1f);
		repairPoint4.Activate(.1f);
		repairBar.Activate(.1f);
	}
	
	public void HideRepair(){
		repairLabel.Deactivate(0f);
		repairPoint1.Deactivate(.1f);
		repairPoint2.Deactivate(.1f);
		repairPoint3.Deactivate(.1f);
		repairPoint4.Deactivate(.1f);
		repairBar.Deactivate(.1f);
		repairMeter.Deactivate(.1f);
	}
	
	/// <summary>
	/// Coroutine. It shows the meter with the full bar for 0.25 s and plays the clip at the world
	/// origin if one is assigned, then fades both out.
	/// </summary>
	public IEnumerator ShowFullyRepaired(){
		repairMeter.Activate(0f);
		repairBarFull.Activate(0f);
		if (fullyRepairedSound){
			AudioSource.PlayClipAtPoint(fullyRepairedSound, Vector3.zero);
		}
		yield return new WaitForSeconds(0.25f);
		repairBarFull.Deactivate(0.1f);
		repairMeter.Deactivate(0.1f);
	}
	
	/// <summary>
	/// Fades alpha over one second but leaves the sprites active, so Update keeps resizing the
	/// cargo bar while it is invisible.
	/// </summary>
	public void HideCargo(){
		cargoBar.FadeAlpha(0f, 1f);
		cargoDisplay.FadeAlpha(0f, 1f);
	}
	
	public void ShowCargo(){
		cargoBar.FadeAlpha(1f, 1f);
		cargoDisplay.FadeAlpha(1f, 1f);
	}
	
	/// <summary>
	/// Ignores duplicates, so a blip registered twice is still drawn once.
	/// </summary>
	public void RegisterBlip (RadarBlip blip){
		if (!radarBlips.Contains(blip)){
			radarBlips.Add(blip);
		}
	}
	
	public void UnregisterBlip(RadarBlip blip){
		radarBlips.Remove(blip);
	}
	
	/// <summary>
	/// The marker starts inactive. Update turns it on once the gun's screen position is in front of
	/// the camera.
	/// </summary>
	public void RegisterGun(GunSeat gun){
		guns.Add(gun);
		gunSprites.Add(ui.AddSprite(false, 
				Vector2.zero,
				new Vector2(1f, 1f),
				HUDSprites.YellowCircle));
	}
	
	/// <summary>
	/// One damage gauge. Its needle is a rotated dial sprite, and a pulsing "critical" badge with
	/// text appears when its target's life runs low.
	/// </summary>
	class Dial{
		public UISprite					dial, 
										critical;
		
		public UIMutableText	criticalText, dialLabel;
										
		
		public		Target				target;
		
		float lastLife = 1f;
		/// <summary>
		/// If the target is absent or disabled here, the dial uses a blank face and dialLabel stays
		/// null for the whole life of the dial.
		/// </summary>
		public Dial(Sprite dial, UISpriteManager manager, Target shown, UIFont critfon, string dlabel, UIFont labelFont){
			if (shown && shown.enabled){
				this.dial	= manager.AddSprite(false, 
								   Vector2.zero, 
								   new Vector2(1f, 1f), 
								   dial);				
				this.dialLabel	= manager.AddSpriteText(dlabel,
						   		labelFont,
						   		Vector2.zero,
						   		new Vector2(.25f, .25f));
				Debug.Log(dlabel);
				dialLabel.SetColor = new Color(.94509804f,.9098039f,.65882355f);				
			} else {
				this.dial = manager.AddSprite(false, 
								   Vector2.zero, 
								   new Vector2(1f, 1f), 
								   HUDSprites.BlankDial);
			}
			this.dial.Activate(1f);
			// -90 degrees is the full-life needle angle used by Update (life 1 gives -90 + 0).
			this.dial.rotation	= Quaternion.Euler(0,0,-90);
			target				= shown;
			critical			= manager.AddSprite(false, 
								   Vector2.zero, 
								   new Vector2(1f, 1f), 
								   HUDSprites.Critical);
			// The badge depth is 10 and its text depth 11, which keeps the text drawn over the
			// badge.
			critical.Depth		= 10;
			criticalText		= manager.AddSpriteText(Strings.critical,
												   critfon,
												   Vector2.zero,
												   new Vector2(1f, 1f));
			criticalText.Depth	= 11;
		}
		
		public Vector2 position{
			get{
				return dial.UpperLeft;
			}
			// The badge, critical text and label are placed relative to the dial's upper-left. The
			// two text items are centred on fixed x offsets using their own widths.
			set{
				dial.UpperLeft			= value;
				critical.UpperLeft		= value + new Vector2(-4, -66);
				criticalText.position	= value + new Vector2(48 - criticalText.Width / 2, -84);
				if (dialLabel != null){
					dialLabel.position = value + new Vector2(39 - (dialLabel.Width / 2), -13);
				}
			}
		}
		
		public void Update(){
			if (target){
				// Fades in once when the target is enabled; dialLabel is non-null only if target
				// was enabled at construction.
				if(!dial.Active && target.enabled){
					dial.Activate(1f);
					if (dialLabel != null){
						dialLabel.Activate(1f);
					}
				} else if (dial.Active && !target.enabled){
					dial.Deactivate(1f);
				}
				if (target.WobblyLife != lastLife){
					// The needle sweeps 270 degrees: life 1 gives -90, life 0.5 gives 45 and life
					// 0 gives 180. It only updates when WobblyLife changes, so the critical check
					// below also runs only then.
					dial.rotation = Quaternion.Euler(0,0,-90+(1-target.WobblyLife)*270f);
					lastLife = target.WobblyLife;
					// Uses a gap between thresholds: the badge turns on below 0.2 and off above
					// 0.25, so a value in between keeps the current state and avoids flicker.
					if (!critical.Active && target.NormalizedLife < 0.2f){
						critical.Activate(0f);
						critical.PhaseAlpha(0.5f);
						criticalText.Activate(0f);
						criticalText.PhaseAlpha(0.5f);
					}else if (critical.Active && target.NormalizedLife > 0.25f){
						critical.Deactivate(0f);
						criticalText.Deactivate(0f);
					}
				}
			}
		}
		
		/// <summary>
		/// Only the dial face is resized. The badge, texts and label keep their size.
		/// </summary>
		public void FixSize(){
			dial.FixSize();
		}
	}
	
	/// <summary>
	/// Fixed-width numeric readout made of one sprite per digit, with the most significant digit on
	/// the left.
	/// </summary>
	class Counter{
		UISprite[]		sprites;
		
		bool			_active;
	
		Sprite[] 	myDigits;
		
		public int 		spacing	= 20;
		
		public float	fade	= 0.5f;
		
		
		public Counter(int length, UISpriteManager ui, Sprite[] digits){
			sprites		= new UISprite[length];
			myDigits	= digits;
			for (int i = 0; i < length; i++){
				sprites[i] = ui.AddSprite(false, 
										Vector2.zero, 
										new Vector2(1f, 1f), 
										digits[0]);
			}
		}
		
		public bool active{
			get{
				return _active;
			}
			set{
				// Acts only on a change of value, so assigning the same value every frame does not
				// restart the fades.
				if (_active != value){
					_active = value;
					if (active){
						for (int i = 0; i < sprites.Length; i++){
							sprites[i].Activate(fade);
						}
					}else{
						for (int i = 0; i < sprites.Length; i++){
							sprites[i].Deactivate(fade);
						}
					}
				}
			}
		}
		
		public Vector2 position{
			get{
				return sprites[0].position;
			}
			set{
				for (int i = 0; i < sprites.Length; i++){
					// Digits are placed spacing pixels apart from value. With spacing 12, the ammo
					// digits sit at x, x + 12 and x + 24.
					sprites[i].UpperLeft = new Vector2(value.x + spacing*i, value.y);
				}
			}
		}
		
		/// <summary>
		/// Fills the digits from right to left by repeated % 10 and / 10, which pads with leading
		/// zeros. For example, 42 on three digits shows 0, 4, 2. Digits beyond the counter's length
		/// are dropped, so 1234 on three shows 234.
		/// </summary>
		public void Update(int display){
			for (int i = sprites.Length-1; i >= 0; i--){
				var toShow	= display % 10;
				sprites[i].SwapEqualSprite(myDigits[toShow]);
				display		/= 10;
			}
		}
		
		public void FixSize(){
			foreach (UISprite s in sprites){
				s.FixSize();
			}
		}
	}
	
	/// <summary>
	/// Frame of four edge strips around the screen, with a centred text prompt, used for the
	/// mount-gun and repair hints.
	/// </summary>
	class ScreenBorder{
		
		UISprite		left,
						right,
						top,
						bottom;
		UIMutableText	center;
		float			cWidth, cHeight;
		float			height, width;
		
		public ScreenBorder(Sprite l, Sprite r, Sprite t, Sprite b, 
		                    string centerText, UIFont fon, UISpriteManager sprites){
			left	= sprites.AddSprite(false,
			                   		Vector2.zero,
			                   		new Vector2(1f, 1f),
			                   		l);
			right	= sprites.AddSprite(false,
			                   		Vector2.zero,
			                   		new Vector2(1f, 1f),
			                   		r);
			top		= sprites.AddSprite(false,
			                   		Vector2.zero,
			                   		new Vector2(1f, 1f),
			                   		t);
			bottom	= sprites.AddSprite(false,
			                   		Vector2.zero,
			                   		new Vector2(1f, 1f),
			                   		b);
			// The strips' native sizes are read from the left and top sprites. FitToScreen uses
			// them to stretch the edges across the screen.
			height	= l.pHeight;
			width	= t.pWidth;
			center	= sprites.AddSpriteText(centerText,
			                                fon,
			                                Vector2.zero,
			                                new Vector2(1f, 1f));
		}
		
		public void Activate(float t){
			left.Activate(t);
			right.Activate(t);
			top.Activate(t);
			bottom.Activate(t);
			center.Activate(t);
		}
		
		public void Deactivate(float t){
			left.Deactivate(t);
			right.Deactivate(t);
			top.Deactivate(t);
			bottom.Deactivate(t);
			center.Deactivate(t);
		}
		
		public void PhaseAlpha(float t){
			left.PhaseAlpha(t);
			right.PhaseAlpha(t);
			top.PhaseAlpha(t);
			bottom.PhaseAlpha(t);
			center.PhaseAlpha(t);
		}
		
		public void FitToScreen(){
			// The vertical scale is screen height over the left sprite's height, negated. For
			// example, a 1080-pixel screen and a 540-pixel sprite give -2. The horizontal scale is
			// screen width over the top sprite's width.
			var vert		= -Screen.height*1f/height;
			var hor			= Screen.width*1f/width;
			left.scale		= new Vector2(1f, vert);
			left.UpperLeft	= new Vector2(0, 0);
			right.scale		= new Vector2(1f, vert);
			right.UpperLeft = new Vector2(Screen.width-18, 0);
			top.scale		= new Vector2(hor, 1f);
			top.UpperLeft	= new Vector2(18, -Screen.height+15);
			bottom.scale	= new Vector2(hor, 1f);
			bottom.UpperLeft= new Vector2(18, 0);
			// The prompt is centred horizontally and placed 45% of the way down the screen.
			center.position	= new Vector2((Screen.width-center.Width)*.5f, -Screen.height*.45f);
			left.FixSize();
			right.FixSize();
			top.FixSize();
			bottom.FixSize();
		}
		
	}
}
