/*
 * Shows popup help in three forms: paged tutorials, repeatable help tips and tips that appear once
 * per key. Each event method checks the requested key against Strings or Images, sets showing and
 * tutorialNumber, and enables the component. Once enabled, OnGUI draws either the paged
 * TutorialWindow (tutorialNumber > 0) or the fading HelpWindow (tutorialNumber 0), while Update
 * advances the fade. Clearing sets showing to an empty string, and some paths also disable the
 * component. The ShowTips flag is saved in PlayerPrefs and gates both kinds of help tip, but not
 * tutorials.
 */
using UnityEngine;
using System.Collections;

public class PopupHelp : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so the most recently awakened instance is the one other code reaches;
	/// ShowingTip tolerates it being null.
	/// </summary>
	public static PopupHelp Instance;
	public string	gameName;
	/// <summary>
	/// Key used to look up both the image and the text; an empty string means nothing is shown.
	/// </summary>
	public string	showing;
	public Rect		helpWindow;
	bool			showTipsEnabled;
	/// <summary>
	/// Zero means a plain help tip; one or more is the current tutorial page, and keys are built by
	/// appending it, e.g. showing "X" with page 2 looks up "X2".
	/// </summary>
	int				tutorialNumber;
	public bool ShowTips {
		get { return showTipsEnabled; }
		// Persists the choice as 1 or 0 under "HelpShowTips"; Awake reads it back with a default
		// of 1, so tips are on until turned off.
		set { 
			showTipsEnabled = value; 
			PlayerPrefs.SetInt("HelpShowTips", showTipsEnabled ? 1 : 0);
		}
	}
	int winId;
	public AudioClip openTipSound;
	/// <summary>
	/// Alpha of the help window; Update raises it at 5 per real second, so it reaches 1 about 0.2 s
	/// after startFadingAt.
	/// </summary>
	float fade;
	float startFadingAt;
	
	public static bool ShowingTip {
		get {
			return Instance != null && Instance.showing != "";
		}
	}
	
	/// <summary>
	/// Static, so shown keys are remembered across instances for the life of the process, but are
	/// not saved between runs.
	/// </summary>
	static Hashtable onetimers = new Hashtable();
	public void Awake() {
		Instance = this;
		// Initial centring only; HelpWindow recomputes the position and size every frame from its
		// texture.
		helpWindow.x = (Screen.width - helpWindow.width) / 2;
		showTipsEnabled = PlayerPrefs.GetInt("HelpShowTips", 1) > 0;
		// Starts disabled so OnGUI and Update cost nothing until an event enables it.
		this.enabled = false;
	}
	
	public void OnGUI() {
		GUI.skin = MuseWinSettings.PrimarySkin;
		
		if (showing != null && showing != "") {
			if (tutorialNumber > 0) {
				GUI.Window(winId, helpWindow, TutorialWindow, "");
			} else {
				// Only plain help tips fade; tutorials draw at full opacity.
				Color fadeColor = new Color(1,1,1,fade);
				GUI.color = fadeColor;
				// Uses the skin's "label" style instead of a window frame, so only the texture and
				// labels show.
				GUI.Window(winId, helpWindow, HelpWindow, "", "label");
			}
		}
	}
	
	public void ClearHelp() {
		showing = "";
		this.enabled = false;
	}
	
	public void OnClearGame() {
		showing = "";
	}
	
	public void Update() {
		// Real time is used, so the fade also progresses while Time.timeScale is 0; it stops
		// updating once fade reaches 1.
		if (showing.Length != 0 && fade < 1.0f) {
			fade = (Time.realtimeSinceStartup - startFadingAt) * 5;
		}
	}
	
	public void HelpWindow(int id) {
		Texture2D helpTexture = Images.Get(showing);
		// Slides in from the right: with a 1024 px screen and a 300 px texture, x is 824 at fade 0
		// and 724 at fade 1 or more, flush with the right edge.
		helpWindow.x = Screen.width - helpTexture.width + MathLib.Clamp01(1-fade) * 100;
		helpWindow.y = (Screen.height - helpTexture.height) * 0.5f;
		helpWindow.width = helpTexture.width;
		helpWindow.height = helpTexture.height;
		Rect rect = new Rect(0,0,helpTexture.width, helpTexture.height);
		GUI.DrawTexture(rect, helpTexture);
		// Generic text for any key that has a string; the per-key blocks below add extra labels on
		// top of this.
		if (Strings.IsString(showing)) {
			GUILayout.Label(Strings.Get(showing));
		}
		// Only "Repair…" tips get a close button; closing re-locks the cursor that
		// OnOnetimeHelpEvent unlocked and disables the component.
		if (showing.StartsWith("Repair")){
			Rect closeRect = new Rect(255, 375, 80, 45);
			if (GUI.Button(closeRect, "", "CloseHelp")){
				showing = "";
				Screen.lockCursor = true;
				this.enabled = false;
			}	
		}
		
		if (showing == "cannon") {
			// The fixed spaces and widths place the text over regions of the key's texture, so
			// they must change if the art does.
			GUILayout.Space(180);
			GUILayout.Label(Strings.tutCan1, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutCan2, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutCan3, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.tutCan4, "LargeInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutCan5, "LargeInstruction", GUILayout.Width(200));
		}
			
		if (showing == "cannon2") {
			GUILayout.Space(180);
			GUILayout.Label(Strings.tutSCan1, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSCan2, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSCan3, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.tutSCan4, "LargeInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSCan5, "LargeInstruction", GUILayout.Width(200));
		}		
				
				
		if (showing == "gatling"){
			GUILayout.Space(180);
			GUILayout.Label(Strings.tutGat1, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutGat2, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutGat3, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.tutGat4, "LargeInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutGat5, "LargeInstruction", GUILayout.Width(200));
		}
		
		
		if (showing == "gatling2"){
			GUILayout.Space(180);
			GUILayout.Label(Strings.tutSGat1, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSGat2, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSGat3, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.tutSGat4, "LargeInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSGat5, "LargeInstruction", GUILayout.Width(200));
		}	

		if (showing == "tesla"){
			GUILayout.Space(180);
			GUILayout.Label(Strings.tutTes1, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.tutTes4, "LargeInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutTes5, "LargeInstruction", GUILayout.Width(200));
		}
		
		if (showing == "tesla2"){
			GUILayout.Space(180);
			GUILayout.Label(Strings.tutSTes1, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.tutSTes4, "LargeInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSTes5, "LargeInstruction", GUILayout.Width(200));
		}	
		
		if (showing == "rocket") {
			GUILayout.Space(180);
			GUILayout.Label(Strings.tutRoc1, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutRoc2, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutRoc3, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.tutRoc4, "LargeInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutRoc5, "LargeInstruction", GUILayout.Width(200));
		}
		
		if (showing == "rocket2") {
			GUILayout.Space(180);
			GUILayout.Label(Strings.tutSRoc1, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSRoc2, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSRoc3, "SmallInstruction", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.tutSRoc4, "LargeInstruction", GUILayout.Width(200));
			GUILayout.Label(Strings.tutSRoc5, "LargeInstruction", GUILayout.Width(200));
		}
			
		
		if (showing == "RepairCargoBay"){
			// All repair tips share one layout and differ only in the title and body strings.
			GUILayout.Space(60);
			GUILayout.Label(Strings.youNeedToRepair, "RepairCopy", GUILayout.Width(250));
			GUILayout.Label(Strings.cargoBay, "RepairTitle", GUILayout.Width(200));
			GUILayout.Space(120);
			GUILayout.Label(Strings.damageToTheCargo, "RepairBody", GUILayout.Width(200));
			GUILayout.Label(Strings.lossOfCargo, "RepairBody", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.repairPointLocations, "RepairSmall", GUILayout.Width(80));

		}
		
		if (showing == "RepairLeftEngine"){
			GUILayout.Space(60);
			GUILayout.Label(Strings.youNeedToRepair, "RepairCopy", GUILayout.Width(250));
			GUILayout.Label(Strings.leftEngine, "RepairTitle", GUILayout.Width(200));
			GUILayout.Space(120);
			GUILayout.Label(Strings.damageToTheEngines, "RepairBody", GUILayout.Width(200));
			GUILayout.Label(Strings.slowForwardMotion, "RepairBody", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.repairPointLocations, "RepairSmall", GUILayout.Width(80));

		}
		
		if (showing == "RepairRightEngine"){
			GUILayout.Space(60);
			GUILayout.Label(Strings.youNeedToRepair, "RepairCopy", GUILayout.Width(250));
			GUILayout.Label(Strings.rightEngine, "RepairTitle", GUILayout.Width(200));
			GUILayout.Space(120);
			GUILayout.Label(Strings.damageToTheEngines, "RepairBody", GUILayout.Width(200));
			GUILayout.Label(Strings.slowForwardMotion, "RepairBody", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.repairPointLocations, "RepairSmall", GUILayout.Width(80));

		}
		
		if (showing == "RepairRigging"){
			GUILayout.Space(60);
			GUILayout.Label(Strings.youNeedToRepair, "RepairCopy", GUILayout.Width(250));
			GUILayout.Label(Strings.rigging, "RepairTitle", GUILayout.Width(200));
			GUILayout.Space(120);
			GUILayout.Label(Strings.fullDamageRigging, "RepairBody", GUILayout.Width(200));
			GUILayout.Label(Strings.destroyYourShip, "RepairBody", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.repairPointLocations, "RepairSmall", GUILayout.Width(80));

		}
		
		if (showing == "RepairZeppelin"){
			GUILayout.Space(60);
			GUILayout.Label(Strings.youNeedToRepair, "RepairCopy", GUILayout.Width(250));
			GUILayout.Label(Strings.zeppelin, "RepairTitle", GUILayout.Width(200));
			GUILayout.Space(120);
			GUILayout.Label(Strings.fullDamageZeppelin, "RepairBody", GUILayout.Width(200));
			GUILayout.Label(Strings.destroyYourShip, "RepairBody", GUILayout.Width(200));
			GUILayout.Space(20);
			GUILayout.Label(Strings.repairPointLocations, "RepairSmall", GUILayout.Width(80));
		}
	}
	
	public void TutorialWindow(int id) {
		GUILayout.BeginHorizontal();
		GUILayout.Label(Images.Get(showing + tutorialNumber));
		GUILayout.Space(10);
		// Image and text for the current page sit side by side.
		GUILayout.Label(Strings.Get(showing + tutorialNumber));
		GUILayout.EndHorizontal();
		string nextLabel = showing + (tutorialNumber+1);
		// A lookup that returns the key itself is treated as a missing string, so the last page
		// shows Close instead of Next; e.g. on page 3 of "X", with no "X4", Close appears.
		if (Strings.Get(nextLabel) != nextLabel) {
			if (GUILayout.Button("Next")) {
				tutorialNumber++;
			}
		} else {
			if (GUILayout.Button("Close")) {
				// Resets to nothing showing but leaves the component enabled.
				tutorialNumber = 0;
				showing = "";
			}
		}
	}
	
	/// <summary>
	/// A tutorial starts only if its first page string exists, and it ignores ShowTips.
	/// </summary>
	public void OnTutorialEvent(string show) {
		if (Strings.IsString(show+"1")) {
			showing = show;
			this.enabled = true;
			tutorialNumber = 1;
		}
	}
	
	public void OnHelpEvent(string show) {
		// Can show the same key repeatedly; fade and startFadingAt are left as they were.
		if (ShowTips && Strings.IsString(show)) {
			showing = show;
			this.enabled = true;
			tutorialNumber = 0;
		}
	}
	
	public void OnOnetimeHelpEvent(string show) {
		// Accepts a key that has either a string or an image, but shows each key at most once per
		// process.
		if (ShowTips && (Strings.IsString(show) || Images.IsImage(show))) {
			if (!onetimers.ContainsKey(show)) {
				// Restarts the fade-in and frees the cursor so the player can interact with the
				// tip.
				fade = 0;
				startFadingAt = Time.realtimeSinceStartup;
				Screen.lockCursor = false;
				if (openTipSound != null) {
					// Played at the world origin.
					AudioSource.PlayClipAtPoint(openTipSound, Vector3.zero);
				}
				showing = show;
				// Recorded only when actually shown, so a tip suppressed by ShowTips can still
				// appear after tips are turned back on.
				onetimers[show] = true;
				tutorialNumber = 0;
				this.enabled = true;
			}
		}
	}
}
