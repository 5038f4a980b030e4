/*
 * Draws and drives the in-game overlay windows of a Unity scene using immediate-mode GUI: a pause
 * screen, an end-of-mission results screen, a connection warning for network games, and
 * click-through tutorial screens. Update reads mission, network and cursor state each frame to
 * open, close and resize the windows. OnGUI draws them back to front, and each window's function
 * builds its contents. Tutorials run as a chain: an opener picks a texture and a delegate, and
 * each full-screen click calls that delegate, which either swaps to the next texture or closes the
 * tutorial. On the results screen the player's upgrade choice is held in two indices, which
 * SaveAndReturn writes to the campaign before loading the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MuseBase;
using MuseBase.Multiplayer;
using MuseBase.Multiplayer.Messages;
using MuseBase.Multiplayer.Unity;

public class IcarusGameWindows : MonoBehaviour
{
	/// <summary>
	/// Pause overlay. Awake sets it to draw at the back, and Update stretches it to the screen
	/// while it is open.
	/// </summary>
	private MuseWindow pauseWindow;
	private MuseWindow endWindow;
	private MuseWindow connectionError;
	private MuseWindow tutorialWindow;
	/// <summary>
	/// Captions and icons for the two upgrade tiers, built in Start by BuildUpgradeButtons and
	/// indexed the same as MissionManager.Instance.upgrades1 and upgrades2.
	/// </summary>
	GUIContent[] upgradeButtons1;
	GUIContent[] upgradeButtons2;
	/// <summary>
	/// Chosen index in each tier, or -1 for none. Once a choice is made, DrawUpgradeBlock keeps at
	/// most one of the two at zero or above, and SaveAndReturn reads them.
	/// </summary>
	int selectedUpgrade1 = -1;
	int selectedUpgrade2 = -1;
	public Texture2D armorIcon;
	public Texture2D selectionGlow;
	public Texture2D controls;
	public Texture2D repair1;
	public Texture2D repair2;
	public Texture2D guns1;
	public Texture2D guns2;
	public Texture2D youAreHere;
	/// <summary>
	/// Seconds since the mission completed. Update adds to it only while MissionComplete is true,
	/// and in network games compares it with the exit delays below.
	/// </summary>
	float returnTimer = 0;
	/// <summary>
	/// Called by the full-screen click in TutorialWindow. Each opener sets it, so the click either
	/// moves to the next page or closes the tutorial.
	/// </summary>
	delegate void Advance();
	Advance onAdvanceTutorial;
	/// <summary>
	/// Texture now shown by TutorialWindow. It is also compared by reference against controls,
	/// repair1, repair2, guns1 and guns2 to choose which captions to draw.
	/// </summary>
	Texture2D tutorialDisplay;
	

	/// <summary>
	/// After completion, a network client returns to the lobby once returnTimer passes 15 seconds
	/// and the host after 14, so the host leaves one second earlier.
	/// </summary>
	private static float exitMultiplayerAfter = 15f; //seconds
	private static float hostExitMultiplayerAfter = 14f; //seconds

	/// <summary>
	/// Opens the two-page gun tutorial, but only when an instance exists, this tip is not yet
	/// marked viewed and tips are enabled. The viewed flag is set before any click, so it opens at
	/// most once per instance. The campaign also records the tip, so Start skips it in later
	/// sessions.
	/// </summary>
	public static void ShowGunTutorial()
	{
		if (instance != null && !instance.viewedGunTutorial && PopupHelp.Instance.ShowTips)
		{
			instance.tutorialWindow.Open();
			instance.tutorialDisplay = instance.guns1;
			instance.onAdvanceTutorial = instance.AdvanceGunTutorial;
			instance.viewedGunTutorial = true;
			showYouAreHere = true;
			if (Campaign.Instance != null)
			{
				Campaign.Instance.tipsViewed.Add("gunTutorial");
			}
		}
	}
	
	/// <summary>
	/// Same flow as ShowGunTutorial, for the repair pages: repair1 first, then
	/// AdvanceRepairTutorial swaps to repair2.
	/// </summary>
	public static void ShowRepairTutorial()
	{
		if (instance != null && !instance.viewedRepairTutorial && PopupHelp.Instance.ShowTips)
		{
			instance.tutorialWindow.Open();
			instance.tutorialDisplay = instance.repair1;
			instance.onAdvanceTutorial = instance.AdvanceRepairTutorial;
			showYouAreHere = true;
			
			instance.viewedRepairTutorial = true;
			if (Campaign.Instance != null)
			{
				Campaign.Instance.tipsViewed.Add("repairTutorial");
			}
		}
	}
	
	/// <summary>
	/// Set in Awake. Until then both static Show methods do nothing.
	/// </summary>
	static IcarusGameWindows instance = null;

	/// <summary>
	/// True means already seen or never to be shown. They start true in the constructor and are
	/// lowered in Awake and Start only for single-player games.
	/// </summary>
	bool viewedRepairTutorial;
	bool viewedGunTutorial;
	bool viewedControls;
	/// <summary>
	/// Static because the static Show methods set it. TutorialWindow draws the position marker only
	/// while it is true.
	/// </summary>
	static bool showYouAreHere;

	/// <summary>
	/// Looked up by name from the primary skin in CacheStyles during Start; they are null until
	/// then.
	/// </summary>
	GUIStyle styleScoreTextBlackSm;
	GUIStyle styleScoreTextRed;
	GUIStyle styleScoreTextWhite;
	GUIStyle styleScoreTextBlack;
	GUIStyle styleScoreTextWhiteLg;
	GUIStyle styleScoreTextGiantWhite;
	GUIStyle styleConnectionInfo;
	GUIStyle styleConnectionError;
	GUIStyle stylePlayerConnectionStatus;
	GUIStyle styleTutorialText;
	GUIStyle styleKeysText;
	GUIStyle styleGoalText;
	GUIStyle styleButtonsText;


	public IcarusGameWindows() : base()
	{
		// Pause, end and tutorial windows start at 840 by 480. Update resizes each to the full
		// screen while it is open or, for the end window, once the mission completes.
		Rect rect = new Rect(0, 0, 840, 480);
		pauseWindow = new MuseWindow(rect);
		
		Rect endRect = new Rect(0,0,840,480);
		endWindow = new MuseWindow(endRect);
		
		Rect connectionErrorRect = new Rect(0,0,300,80);
		connectionError = new MuseWindow(connectionErrorRect);
		
		Rect tutorialRect = new Rect(0, 0, 840, 480);
		tutorialWindow = new MuseWindow(tutorialRect);

		//These determine whether we've already looked at the tutorial. defaults to true so normal games won't see tutorials.
		viewedRepairTutorial = true; 
		viewedGunTutorial = true; 
		viewedControls = true; 

	}

	/// <summary>
	/// Wires each window to its draw function and sets its starting state. The end window is the
	/// only one left without a Close call here.
	/// </summary>
	void Awake()
	{
		instance = this;
		returnTimer = 0;
		pauseWindow.Function = PauseWindow;
		pauseWindow.Close();
		pauseWindow.layering = MuseWindow.Depth.Back;

		endWindow.Function = EndWindow;
		
		connectionError.Function = ConnectionWarning;
		connectionError.Close();
		connectionError.Horizontal = MuseWindow.Position.Maximum;
		connectionError.Vertical = MuseWindow.Position.Fixed;

		tutorialWindow.windowStyle = "label";
		tutorialWindow.Function = TutorialWindow;
		tutorialWindow.Close();
		tutorialWindow.layering = MuseWindow.Depth.Front;
		
		// Single player with a campaign shows the controls screen unless the campaign recorded it.
		// Single player without a campaign always shows it. Network games keep the constructor's
		// true, so they get no controls screen.
		if (Campaign.Instance != null && !MuseMultiplayerGame.IsNetworkGame)
			viewedControls = Campaign.Instance.tipsViewed.Contains("controlsTutorial");
		else if (!MuseMultiplayerGame.IsNetworkGame)
			viewedControls = false;

		// InitialPause is true exactly when the controls screen is still due.
		LockCursor.InitialPause = !viewedControls;
	}

	/// <summary>
	/// Must run before any window function uses the cached styles; Start calls it first.
	/// </summary>
	void CacheStyles()
	{
		styleScoreTextBlackSm = MuseWinSettings.PrimarySkin.GetStyle("ScoreTextBlackSm");
		styleScoreTextRed = MuseWinSettings.PrimarySkin.GetStyle("ScoreTextRed");
		styleScoreTextWhite = MuseWinSettings.PrimarySkin.GetStyle("ScoreTextWhite");
		styleScoreTextBlack = MuseWinSettings.PrimarySkin.GetStyle("ScoreTextBlack");
		styleScoreTextWhiteLg = MuseWinSettings.PrimarySkin.GetStyle("ScoreTextWhiteLg");
		styleScoreTextGiantWhite = MuseWinSettings.PrimarySkin.GetStyle("ScoreTextGiantWhite");
		styleConnectionInfo = MuseWinSettings.PrimarySkin.GetStyle("ConnectionInfo");
		styleConnectionError = MuseWinSettings.PrimarySkin.GetStyle("ConnectionError");
		stylePlayerConnectionStatus = MuseWinSettings.PrimarySkin.GetStyle("PlayerConnectionStatus");
		styleTutorialText = MuseWinSettings.PrimarySkin.GetStyle("TutorialText");
		styleKeysText = MuseWinSettings.PrimarySkin.GetStyle("KeysText");
		styleGoalText = MuseWinSettings.PrimarySkin.GetStyle("GoalText");
		styleButtonsText = MuseWinSettings.PrimarySkin.GetStyle("ButtonsText");
	}

	/// <summary>
	/// Runs as a coroutine: setup happens first, then after a one-frame yield the controls screen
	/// may open.
	/// </summary>
	public IEnumerator Start()
	{
		CacheStyles();
		BuildUpgradeButtons();
		if (MuseMultiplayerGame.IsNetworkGame)
		{
			// Only network games subscribe to rejection events from the multiplayer client.
			MuseMultiplayerClient.Instance.onPlayerRejected += OnPlayerRejected;
		}

		// Applies the same rule as Awake to the gun and repair tips. In single player without a
		// campaign, all three tips are lowered to unseen.
		if (Campaign.Instance != null && !MuseMultiplayerGame.IsNetworkGame)
		{
			viewedRepairTutorial = Campaign.Instance.tipsViewed.Contains("repairTutorial");
			viewedGunTutorial = Campaign.Instance.tipsViewed.Contains("gunTutorial");
		}
		else if (!MuseMultiplayerGame.IsNetworkGame)
		{
			viewedControls = false;
			viewedGunTutorial = false;
			viewedRepairTutorial = false;
		}

		yield return 0;

		// The cursor is unlocked so the player can click through, and CloseTutorial locks it
		// again. Recording the tip right away means a later session with the same campaign will
		// not show it.
		if (!viewedControls && PopupHelp.Instance.ShowTips)
		{
			Screen.lockCursor = false;
			ReviewControls();
			if (Campaign.Instance != null)
			{
				Campaign.Instance.tipsViewed.Add("controlsTutorial");
			}
		}
	}

	/// <summary>
	/// Only a rejection of the local player triggers the alert. Testing this is false once the
	/// Unity object has been destroyed, so a late event on a destroyed component does nothing.
	/// </summary>
	void OnPlayerRejected(MusePlayer args, MusePlayer.KickReason reason)
	{
		if (this && args == MuseMultiplayerGame.Current.LocalPlayer)
		{
			ModalConfirmation.Alert(Strings.youHaveBeenDCed, "Leave", OnConfirmedMultiplayerMenu);
		}
	}

	/// <summary>
	/// True while the pause or connection window is open or the mission is complete. The tutorial
	/// window is not counted.
	/// </summary>
	public bool IsAnyOpen()
	{
		return pauseWindow.IsOpen ||
			   (MissionManager.Instance != null && MissionManager.Instance.MissionComplete) ||
			   connectionError.IsOpen;
	}

	/// <summary>
	/// Per-frame window control, in this order: end-screen sizing and timer, network connection
	/// window, lobby return, pause sizing and cursor lock, tutorial sizing.
	/// </summary>
	public void Update()
	{
		if (MissionManager.Instance != null && MissionManager.Instance.MissionComplete)
		{
			endWindow.windowRect.width = Screen.width;
			endWindow.windowRect.height = Screen.height;
			returnTimer += Time.deltaTime;
		}

		if (MuseMultiplayerGame.IsNetworkGame)
		{
			
			// Before the mission starts, the connection window serves as the wait-for-players
			// screen. It is taller, at 150, to fit the player list drawn by ConnectionWarning.
			if (!MissionManager.Instance.MissionStarted)
			{
				if (!connectionError.IsOpen)
				{
					connectionError.windowRect.height = 150;
					connectionError.Open();
				}
			}
			else
			{
				// The warning opens above 2500 ms ping or with mission lag, and closes only below
				// 1500 ms with no lag, so between those values it keeps its state. Example: at
				// 2000 ms an open warning stays open and a closed one stays closed.
				if (connectionError.IsOpen)
				{
					connectionError.UpdatePosition();
					if (MuseMultiplayerClient.Instance.Client.Ping < 1500 &&
					    !MissionManager.Instance.MissionLag)
					{
						connectionError.Close();
					}
				}
				else
				{
					if (MuseMultiplayerClient.Instance.Client.Ping > 2500 ||
					    MissionManager.Instance.MissionLag)
					{
						connectionError.windowRect.height = 80;
						connectionError.Open();
					}
				}
				
			}
			
			// Picks the host or client delay from the statics above; for example, a client with
			// returnTimer at 15.2 loads the lobby.
			if (MissionManager.Instance.MissionComplete && returnTimer > (MuseMultiplayerGame.Current.IsHost ? hostExitMultiplayerAfter : exitMultiplayerAfter))
			{
				Application.LoadLevel("lobby");
			}
		}

		// While paused, the window fills the screen. Otherwise a left click with the HUD active
		// relocks the cursor.
		if (pauseWindow.IsOpen)
		{
			pauseWindow.windowRect.width = Screen.width;
			pauseWindow.windowRect.height = Screen.height;
		}
		else if (SpriteHUD.Instance.hudActive && Input.GetMouseButtonDown(0))
		{
				Screen.lockCursor = true;
		}

		if (tutorialWindow.IsOpen)
		{
			tutorialWindow.windowRect.width = Screen.width;
			tutorialWindow.windowRect.height = Screen.height;
		}
	}

	/// <summary>
	/// Content of the connection window. The two flexible spaces centre the rows vertically. The
	/// per-player list appears only before the mission starts, while the leave hint always shows.
	/// </summary>
	public void ConnectionWarning(int id)
	{

		GUILayout.FlexibleSpace();
		if (MissionManager.Instance && !MissionManager.Instance.MissionStarted)
		{
			foreach (MusePlayer player in MuseMultiplayerGame.Current.Players)
			{
				GUILayout.BeginHorizontal();
				
				GUILayout.Space(25);

				GUILayout.Label(player.UserName + ":", stylePlayerConnectionStatus, GUILayout.Width(200));
				// Shows a green OK once the player has started and a yellow waiting otherwise. The
				// colour is reset to white after each row so later labels are not tinted.
				if (player.Started)
				{
					GUI.color = Color.green;
					GUILayout.Label(Strings.ok, stylePlayerConnectionStatus, GUILayout.Width(50));
				}
				else
				{
					GUI.color = Color.yellow;
					GUILayout.Label(Strings.waiting, stylePlayerConnectionStatus, GUILayout.Width(50));
				}
				GUI.color = Color.white;

				GUILayout.EndHorizontal();
			}
		}

		GUILayout.Label(Strings.pressESCToLeave,
		                styleConnectionInfo);

		GUILayout.FlexibleSpace();
	}

	/// <summary>
	/// Opens a GUI group of the given size centred on screen, and must be closed with EndCentered.
	/// Example: on 1280 by 720 with 290 by 200, the group starts at (495, 260), and controls inside
	/// use coordinates relative to the group.
	/// </summary>
	void BeginCentered(int width, int height)
	{
		Rect rect = new Rect((Screen.width - width) * 0.5f,
		                     (Screen.height - height) * 0.5f,
		                     width,
		                     height);
		GUI.BeginGroup(rect);
	}

	void EndCentered()
	{
		GUI.EndGroup();
	}
	/// <summary>
	/// Draws the current tutorial page stretched over the screen, then the captions chosen by which
	/// texture is shown. Nothing is drawn while tutorialDisplay is null, including the
	/// click-through.
	/// </summary>
	public void TutorialWindow(int id)
	{

		if (tutorialDisplay != null)
		{
			Rect tutRect = new Rect(0, 0, Screen.width, Screen.height);
			GUI.DrawTexture(tutRect, tutorialDisplay);
			if (tutorialDisplay == controls)
			{
				Rect t1Rect = new Rect(Screen.width / 2 - 150, Screen.height / 9f, 300, 40);
				GUI.Label(t1Rect, Strings.yourGoalText, styleGoalText);

				Rect t1aRect = new Rect(10, Screen.height / 5f, 250, 40);
				GUI.Label(t1aRect, Strings.keyControls, styleKeysText);

				Rect t1bRect = new Rect(Screen.width - 250, Screen.height / 5f, 250, 40);
				GUI.Label(t1bRect, Strings.mouseControls, styleKeysText);

				Rect t1cRect = new Rect(Screen.width / 2 - 125, Screen.height / 3.5f, 250, 40);
				GUI.Label(t1cRect, Strings.quickReview, styleKeysText);

				//Left Hand
				Rect t3Rect = new Rect(10, Screen.height / 2.3f, 250, 40);
				GUI.Label(t3Rect, Strings.wasdText, styleButtonsText);

				Rect t3aRect = new Rect(0, Screen.height / 2f, 250, 40);
				GUI.Label(t3aRect, Strings.or, styleButtonsText);

				Rect t3bRect = new Rect(10, Screen.height / 1.4f, 250, 40);
				GUI.Label(t3bRect, Strings.arowsText, styleButtonsText);

				//Right Hand
				Rect t4Rect = new Rect(Screen.width - 300, Screen.height / 1.8f, 250, 40);
				GUI.Label(t4Rect, Strings.aimLook, styleButtonsText);

				Rect t4bRect = new Rect(Screen.width - 200, Screen.height / 1.4f, 250, 40);
				GUI.Label(t4bRect, Strings.fire, styleButtonsText);

                // The continue hint sits at (15, 160) inside a centred 290 by 200 group, so it
                // stays near screen centre at any resolution.
                BeginCentered (290, 200);
                Rect t2Rect = new Rect(15, 160, 275, 40);
                GUI.Label (t2Rect, Strings.clickToContinueStars, styleScoreTextWhiteLg);
                EndCentered ();

            }
			else if (tutorialDisplay == repair1)
			{
				Rect br1aRect = new Rect(15, 100, 100, 40);
				GUI.Label(br1aRect, Strings.tutorialRepair1TextA, styleTutorialText);
				Rect br1bRect = new Rect(Screen.width / 2 - 90, 160, 100, 40);
				GUI.Label(br1bRect, Strings.tutorialRepair1TextB, styleTutorialText);
			}
			else if (tutorialDisplay == repair2)
			{
				Rect br2aRect = new Rect(Screen.width * .5f, Screen.height * 0.29f, 250, 40);
				GUI.Label(br2aRect, Strings.tutorialRepair2TextA, styleTutorialText);
				Rect br2bRect = new Rect(Screen.width - 200, Screen.height - 200, 200, 40);
				GUI.Label(br2bRect, Strings.tutorialRepair2TextB, styleTutorialText);
			}
			else if (tutorialDisplay == guns1)
			{
				Rect bg1aRect = new Rect(15, 70, 100, 40);
				GUI.Label(bg1aRect, Strings.tutorialGuns1TextA, styleTutorialText);
				Rect bg1bRect = new Rect(Screen.width / 2 - 90, 130, 160, 40);
				GUI.Label(bg1bRect, Strings.tutorialGuns1TextB, styleTutorialText);
			}
			else if (tutorialDisplay == guns2)
			{
				Rect bg2aRect = new Rect(Screen.width / 2 - 200, 80, 250, 40);
				GUI.Label(bg2aRect, Strings.tutorialGuns2TextA, styleTutorialText);
				Rect bg2bRect = new Rect(Screen.width / 2 - 90, Screen.height - 200, 150, 40);
				GUI.Label(bg2bRect, Strings.tutorialGuns2TextB, styleTutorialText);
			}
			else
			{
				// Any other texture gets only an empty label.
				Rect t0Rect = new Rect(Screen.width - 300, 25, 275, 40);
				GUI.Label(t0Rect, "", styleScoreTextWhiteLg);
			}

				// An invisible full-screen button takes any click and runs the current advance
				// delegate, which either moves to the next page or closes the tutorial.
				Rect r3Rect = new Rect(0, 0, Screen.width, Screen.height);
				if (GUI.Button(r3Rect, "", styleScoreTextWhite))
				{
					onAdvanceTutorial();
				}
			
			// Marks the camera position on the page. The pivot and scale are fractions of screen
			// size, and GUI drawing is first rotated 10 degrees about the pivot. Example on 1000
			// by 500 with camera x 1 and z -7: the pivot is (253.47, 234), rect x = 253.47 + 7 *
			// 1000 * 0.00119 - 25 = 236.8, y = 234 - 0 - 25 = 209, and the size is 50.
			if (showYouAreHere)
			{
				float xPerPx = .00119f;
				float yPerPx = .00208f;
				Vector2 triPivot = new Vector2(Screen.width * xPerPx * 213, Screen.height * yPerPx * 225);
				GUIUtility.RotateAroundPivot(10, triPivot);
				Rect youAreHereRect = new Rect(triPivot.x + ((PlayerCamera.playerCam.Tform.position.x * 7) * Screen.width * xPerPx) - 25, triPivot.y - ((PlayerCamera.playerCam.Tform.position.z + 7) * 6.5f * Screen.height * yPerPx) - 25, 50, 50);
				GUI.Label(youAreHereRect, youAreHere);
			}
		}
		

	}

	/// <summary>
	/// Draws the screens back to front: pause, the end of the mission once it is complete, the
	/// connection warning, and the tutorial over them all.
	/// </summary>
	void OnGUI()
	{
		// Set before the windows draw, so string style names such as "NextButton" in the window
		// functions resolve against this skin.
		GUI.skin = MuseWinSettings.PrimarySkin;
		pauseWindow.Draw();
		if (MissionManager.Instance != null && MissionManager.Instance.MissionComplete)
		{
			endWindow.Draw();
		}
		connectionError.Draw();
		tutorialWindow.Draw();
	}

	/// <summary>
	/// End of every tutorial chain: hides the window, relocks the cursor and hides the marker.
	/// </summary>
	public void CloseTutorial()
	{
		tutorialWindow.Close();
		Screen.lockCursor = true;
		showYouAreHere = false;
	}

	/// <summary>
	/// Opens the one-page controls screen. It is reached from Start and from the pause window's
	/// review button.
	/// </summary>
	public void ReviewControls()
	{
		showYouAreHere = false;
		tutorialWindow.Open();
		tutorialDisplay = controls;
		onAdvanceTutorial = CloseTutorial;
	}
	
	/// <summary>
	/// Second page of the gun tutorial; the next click closes it. The marker is hidden here, but
	/// AdvanceRepairTutorial leaves it showing until the tutorial closes.
	/// </summary>
	public void AdvanceGunTutorial()
	{
		tutorialDisplay = guns2;
		onAdvanceTutorial = CloseTutorial;
		PopupHelp.Instance.ClearHelp();
		showYouAreHere = false;
	}
	
	public void AdvanceRepairTutorial()
	{
		tutorialDisplay = repair2;
		onAdvanceTutorial = CloseTutorial;
		PopupHelp.Instance.ClearHelp();
	}

	/// <summary>
	/// Pause window content, built only when no tutorial is open so the tutorial can cover it. The
	/// lag label for network games is drawn either way.
	/// </summary>
	public void PauseWindow(int id)
	{

		bool clicked = false;
		if (!tutorialWindow.IsOpen)
		{
			Rect reviewRect = new Rect(80, 20, 200, 32);
			if (GUI.Button(reviewRect, Strings.reviewControls))
			{
				ReviewControls();
			}
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			
			
			
			GUILayout.BeginVertical();
			GUILayout.FlexibleSpace();
			
			// The paused heading appears only while time is slowed below 1.
			if (Time.timeScale < 1)
			{
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				GUILayout.Label(Strings.paused, styleScoreTextGiantWhite);
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();

				// While a popup tip shows, the escape hint and the leave and restart buttons are
				// left out.
				if (!PopupHelp.ShowingTip)
				{
					GUILayout.BeginHorizontal();
					GUILayout.FlexibleSpace();
					GUILayout.Label(Strings.pressESCToPause, styleScoreTextWhite);
					GUILayout.FlexibleSpace();
					GUILayout.EndHorizontal();
				}
				
			}
			
			GUILayout.Space(25);
			
	
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			
			GUILayout.Label(Strings.clickToContinueStars, styleScoreTextWhiteLg);
			
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
			
			GUILayout.Space(25);
			
			if (!PopupHelp.ShowingTip)
			{
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				
				// Network games offer leaving to the lobby, and single player offers returning to
				// the menu. Both go through a confirmation whose answer reaches an OnConfirmed
				// handler.
				if (MuseMultiplayerGame.IsNetworkGame)
				{
					if (GUILayout.Button("Leave this game"))
					{
						clicked = true;
						ModalConfirmation.Confirm(Strings.areYouSureYouWantToLeave, Strings.leave, Strings.stay, OnConfirmedMultiplayerMenu);
					}
				}
				else if (GUILayout.Button(Strings.returnToMenu, GUILayout.Width(230)))
				{
					clicked = true;
					ModalConfirmation.Confirm(Strings.areYouSureYouWantToLeave, Strings.leave, Strings.stay, OnConfirmedMenu);
				}
				
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
				
				
				
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				
				if (!MuseMultiplayerGame.IsNetworkGame && GUILayout.Button("Restart Level", GUILayout.Width(230)))
				{
					clicked = true;
					// Time scale is reset to 1 before reloading, because it persists across scene
					// loads in Unity.
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevelName);
				}
				
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
			}
			
			GUILayout.FlexibleSpace();
			
			GUILayout.EndVertical();
			
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
			
			// A transparent button covering the window is drawn last, and a click on it relocks
			// the cursor.
			Rect closeRect = new Rect(0, 0, pauseWindow.windowRect.width, pauseWindow.windowRect.height);
			if (GUI.Button(closeRect, "", "label"))
			{
				Screen.lockCursor = true;
			}
		}

		if (MuseMultiplayerGame.IsNetworkGame)
		{
			Rect netInfoRect = new Rect(Screen.width - 96, 24, 96, 24);
			GUI.Label(netInfoRect, "lag: " + MuseMultiplayerClient.Instance.Client.Ping + "ms", "ConnectionInfo");
		}
	}

	/// <summary>
	/// Acts only on confirmation, resetting time scale before loading the menu; declining does
	/// nothing.
	/// </summary>
	public void OnConfirmedMenu(bool confirmed)
	{
		if (confirmed)
		{
			Time.timeScale = 1;
			Application.LoadLevel("menu");
		}
	}

	/// <summary>
	/// On confirmation, leaves the multiplayer game if one exists, then loads the lobby; declining
	/// does nothing.
	/// </summary>
	public void OnConfirmedMultiplayerMenu(bool confirmed)
	{
		if (confirmed)
		{
			if (MuseMultiplayerGame.Current != null)
			{
				MuseMultiplayerGame.Current.LeaveGame();
			}

			Application.LoadLevel("lobby");
		}
	}

	/// <summary>
	/// Unpausing also clears help popups and closes any tutorial, so a tutorial opened from the
	/// pause screen cannot outlive it.
	/// </summary>
	public void DidPause(bool pause)
	{
		if (pause)
		{
			pauseWindow.Open();
		}
		else
		{
			PopupHelp.Instance.ClearHelp();
			pauseWindow.Close();
			tutorialWindow.Close();
		}
	}

	/// <summary>
	/// Results screen content: a headline block, then the upgrade choice for single-player wins,
	/// crew stats for network games, the score block, and buttons whose layout depends on whether
	/// the destination was reached.
	/// </summary>
	public void EndWindow(int id)
	{
		// A mode with a destination, or no mission manager, shows the perished/survived headline.
		// Survival shows the distance summary.
		if (MissionManager.Instance == null || MissionManager.Instance.Level.scoringMode != ScoringMode.Survival)
		{
			Rect rect = new Rect(10, 10, 840, 120);
			GUILayout.BeginArea(rect);
			GUILayout.BeginHorizontal();
			
			if (MissionManager.Instance == null || !MissionManager.Instance.DestinationReached)
			{
				GUILayout.Label(Strings.youPerished, styleScoreTextGiantWhite, GUILayout.ExpandWidth(true));
			}
			else
			{
				GUILayout.BeginVertical();
				GUILayout.Label(Strings.youSurvived, styleScoreTextGiantWhite, GUILayout.ExpandWidth(true));
				GUILayout.BeginHorizontal();
				GUILayout.Space(32);

				if (!MuseMultiplayerGame.IsNetworkGame)
					GUILayout.Label("Trade your cargo for one of the following ship upgrades:", styleScoreTextWhite, GUILayout.MaxWidth(350));
				
				GUILayout.EndHorizontal();
				GUILayout.EndVertical();
			}
			
			GUILayout.EndHorizontal();
			GUILayout.EndArea();
		}
		else
		{
			// Survival summary, with the distance shown twice through NumberString; for example,
			// 1234.5 shows as 1234.50.
			Rect rect = new Rect(0, 0, 840, Screen.height * 0.5f);
			GUILayout.BeginArea(rect);
			GUILayout.BeginVertical();
			GUILayout.Label(NumberString(MissionManager.Instance.distanceTraveled) + Strings.meters,
			                "BreachPerished",
			                GUILayout.ExpandWidth(false));
			
			GUILayout.Space(25);
			
			GUILayout.BeginHorizontal();
			
			GUILayout.Label("  You survived ", styleScoreTextWhite, GUILayout.ExpandWidth(false));
			GUILayout.Label(NumberString(MissionManager.Instance.distanceTraveled), "ScoreTextRedLg", GUILayout.ExpandWidth(false));
			GUILayout.Label("  meters of pirates...",
			                styleScoreTextWhite,
			                GUILayout.ExpandWidth(false));
			
			GUILayout.EndHorizontal();
			
			GUILayout.Space(10);
			
			GUILayout.Label("  ...before the Icarus fell burning to earth.",
			                styleScoreTextWhite);
			
			GUILayout.EndVertical();
			GUILayout.EndArea();
		}

		if (MissionManager.Instance.DestinationReached && !MuseMultiplayerGame.IsNetworkGame)
		{
			DrawUpgradeBlock();
		}

		if (MuseMultiplayerGame.IsNetworkGame)
		{
			DrawStatsBlock();
		}
		
		DrawScoreBlock();
		
		// If the destination was reached or this is a network game, buttons go in a row at the
		// bottom right. Otherwise a single-player loss shows a column of replay and return-to-map
		// buttons at the left.
		if (MissionManager.Instance.DestinationReached || MuseMultiplayerGame.IsNetworkGame)
		{
			Rect bottomButtons = new Rect(Screen.width - 425, Screen.height - 60, 425, 60);
			GUILayout.BeginArea(bottomButtons);
			GUILayout.BeginHorizontal();
			if (MuseMultiplayerGame.IsNetworkGame)
			{
				if (GUILayout.Button("Return to Lobby",
				                     "NextButton"))
				{
					Application.LoadLevel("lobby");
				}
			}
			else
			{
				if (GUILayout.Button("Replay level",
				                     "ReplayButton"))
				{
					SaveAndReturn(Application.loadedLevelName);
				}
				// Next level appears only after reaching the destination, and it loads the menu
				// scene after saving.
				if (MissionManager.Instance.DestinationReached && GUILayout.Button("Next level",
				                                                                   "NextButton"))
				{
					Time.timeScale = 1;
					SaveAndReturn("menu");
				}
			}
			
			GUILayout.EndHorizontal();
			GUILayout.EndArea();
		}
		else
		{
			Rect menuButtons = new Rect(50, 240, 300, 200);
			GUILayout.BeginArea(menuButtons);
			GUILayout.BeginVertical();
			if (MuseMultiplayerGame.IsNetworkGame)
			{
				if (GUILayout.Button("Return to Lobby",
				                     "NextButton"))
				{
					Application.LoadLevel("lobby");
				}
			}
			else
			{
				if (GUILayout.Button("Replay level",
				                     "ReplayButton"))
				{
					SaveAndReturn(Application.loadedLevelName);
				}
				GUILayout.Space(32);

				if (GUILayout.Button("Return to map",
				                     "NextButton"))
				{
					SaveAndReturn("menu");
				}
			}
			
			GUILayout.EndVertical();
			GUILayout.EndArea();
		}
	}

	/// <summary>
	/// Builds button contents for both upgrade tiers from the mission manager. A missing manager or
	/// tier gives an empty array, and an entry whose type is neither Gun nor Armor stays null.
	/// </summary>
	public void BuildUpgradeButtons()
	{
		if (MissionManager.Instance == null)
		{
			upgradeButtons1 = upgradeButtons2 = new GUIContent[0];
			return;
		}
		
		if (MissionManager.Instance.upgrades1 != null)
		{
			upgradeButtons1 = new GUIContent[MissionManager.Instance.upgrades1.Length];
			for (int i = 0; i < MissionManager.Instance.upgrades1.Length; i ++)
			{
				if (MissionManager.Instance.upgrades1[i].type == UpgradeType.Gun)
				{
					Guns.Type gun = MissionManager.Instance.upgrades1[i].gun;
					// The caption is the localized gun name plus the count; for example, a count
					// of 2 appends " x2". The icon comes from Guns.GunIcon.
					upgradeButtons1[i] = new GUIContent(Strings.Get("gun" + gun) + " x" + MissionManager.Instance.upgrades1[i].count, Guns.GunIcon[gun]);
				}
				else if (MissionManager.Instance.upgrades1[i].type == UpgradeType.Armor)
				{
					upgradeButtons1[i] = new GUIContent("Armor", armorIcon);
				}
			}
		}
		else
		{
			upgradeButtons1 = new GUIContent[0];
		}

		if (MissionManager.Instance.upgrades2 != null)
		{
			upgradeButtons2 = new GUIContent[MissionManager.Instance.upgrades2.Length];
			for (int i = 0; i < MissionManager.Instance.upgrades2.Length; i ++)
			{
				if (MissionManager.Instance.upgrades2[i].type == UpgradeType.Gun)
				{
					Guns.Type gun = MissionManager.Instance.upgrades2[i].gun;
					upgradeButtons2[i] = new GUIContent(Strings.Get("gun" + gun) + " x" + MissionManager.Instance.upgrades2[i].count, Guns.GunIcon[gun]);
				}
				else if (MissionManager.Instance.upgrades2[i].type == UpgradeType.Armor)
				{
					upgradeButtons2[i] = new GUIContent("Armor", armorIcon);
				}
			}
		}
		else
		{
			upgradeButtons2 = new GUIContent[0];
		}
	}
					
	public void DrawUpgradeBlock()
	{
		//Autochoose Reward based on cargo left, if one is not already chosen
		if (selectedUpgrade1 == -1 && 
		    selectedUpgrade2 == -1 && 
		    ShipManager.Instance.cargo.PercentCargo > .4f)
		{
			// Example: 90% cargo picks the first tier 2 upgrade, 60% picks the first tier 1
			// upgrade, and 40% or less leaves both unchosen. This runs only while neither index is
			// set.
			if (ShipManager.Instance.cargo.PercentCargo > .8f)
			{
				selectedUpgrade2 = 0;
			}
			else if (ShipManager.Instance.cargo.PercentCargo > .4f)
			{
				selectedUpgrade1 = 0;
			}
		}

		Rect upgradeRect = new Rect(-10, Screen.height - 375, 330, 400);
		GUILayout.BeginArea(upgradeRect, "", "CustomizerPaper");

		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();
		GUILayout.Space(4);
		GUILayout.Label("Cargo Remaining", styleScoreTextRed);
		GUILayout.Label(ShipManager.Instance.cargo.currentCargo + "/" + ShipManager.Instance.cargo.maxCargo + " kilos", styleScoreTextBlack);
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.Label(NumberStringNoDecimal(ShipManager.Instance.cargo.PercentCargo * 100) + "%", "ScoreTextGiantRed");
		GUILayout.EndHorizontal();
		
		// Tier 1 is clickable only above 40% cargo. GUI.enabled stays in effect for everything
		// drawn until the tier 2 check resets it.
		GUI.enabled = ShipManager.Instance.cargo.PercentCargo > .4f;

		GUILayout.Space(16);

		GUILayout.BeginHorizontal();
		GUILayout.Space(16);
		GUILayout.BeginVertical();
		
		// Drawing works on copies, so the selection is reconciled once, after both tiers are
		// drawn.
		int selected1 = selectedUpgrade1;
		int selected2 = selectedUpgrade2;
		
		GUILayout.Label("Upgrade Level 1", styleScoreTextRed);
		
		GUILayout.Label("40-80% Cargo Remaining", styleScoreTextBlack);
		
		GUILayout.BeginHorizontal(GUILayout.ExpandWidth(false));
		
		for (int i = 0; i < upgradeButtons1.Length; i ++)
		{
			GUIContent content = upgradeButtons1[i];
			GUILayout.BeginVertical(GUILayout.ExpandWidth(false));
			// A toggle reports true while it is on, so the current item keeps itself selected and
			// a clicked item later in the row overrides it. Clicking the selected item turns its
			// toggle off, but selected1 keeps its value, so a choice can be moved but not cleared.
			bool selection = GUILayout.Toggle(selected1 == i,
			                                  content,
			                                  "ScoreRewardChoice",
			                                  GUILayout.ExpandWidth(false));
			if (selection)
			{
				selected1 = i;
			}

			if (selected1 == i)
			{
				// The glow covers the toggle just drawn. Its alpha goes from 0.25 to 1.25 and back
				// once per second, since PingPong of twice the time over length 1 repeats every
				// second.
				Rect glowRect = GUILayoutUtility.GetLastRect();
				Color c = new Color(1,
				                    1,
				                    1,
				                    Mathf.PingPong(Time.time * 2f, 1) + 0.25f);
				GUI.color = c;

				GUI.Label(glowRect, selectionGlow, "RewardSelectedGlow");
				GUI.color = Color.white;
			}

			GUILayout.Label(content, "ScoreRewardChoiceText", GUILayout.ExpandWidth(false));
			GUILayout.EndVertical();
		}
		
		GUILayout.EndHorizontal();
		
		// Tier 2 needs more than 80%, so at exactly 80% only tier 1 is enabled.
		GUI.enabled = ShipManager.Instance.cargo.PercentCargo > .8f;
		
		GUILayout.Label("Upgrade Level 2", styleScoreTextRed);
		
		GUILayout.Label("> 80% Cargo Remaining", styleScoreTextBlack);
		
		GUILayout.BeginHorizontal(GUILayout.ExpandWidth(false));
		
		for (int i = 0; i < upgradeButtons2.Length; i ++)
		{
			GUIContent content = upgradeButtons2[i];
			GUILayout.BeginVertical(GUILayout.ExpandWidth(false));
			bool selection = GUILayout.Toggle(selected2 == i,
			                                  content,
			                                  "ScoreRewardChoice",
			                                  GUILayout.ExpandWidth(false));
			if (selection)
			{
				selected2 = i;
			}

			if (selected2 == i)
			{
				Rect glowRect = GUILayoutUtility.GetLastRect();
				Color c = new Color(1,
				                    1,
				                    1,
				                    Mathf.PingPong(Time.time * 2f, 1) + 0.25f);
				GUI.color = c;
				GUI.Label(glowRect, selectionGlow, "RewardSelectedGlow");
				GUI.color = Color.white;
			}

			GUILayout.Label(content, "ScoreRewardChoiceText", GUILayout.ExpandWidth(false));
			GUILayout.EndVertical();
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.Space(50);
		
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();

		GUILayout.EndArea();
		
		// A new pick in one tier clears the other, so at most one reward is chosen. If both tiers
		// changed in the same frame, tier 1 wins.
		if (selected1 != selectedUpgrade1 && selected1 >= 0)
		{
			selectedUpgrade1 = selected1;
			selectedUpgrade2 = -1;
		}
		else if (selected2 != selectedUpgrade2 && selected2 >= 0)
		{
			selectedUpgrade2 = selected2;
			selectedUpgrade1 = -1;
		}
		
		// Restores the enabled state so everything drawn after this block stays clickable.
		GUI.enabled = true;
	}
	
	/// <summary>
	/// Crew table for network games, with one row per non-null entry of
	/// IcarusPlayerObject.SortedStats, in that order.
	/// </summary>
	public void DrawStatsBlock()
	{
		Rect statsRect = new Rect(-10, Screen.height - 275, 380, 300);
		GUILayout.BeginArea(statsRect, "", "CustomizerPaper");

		GUILayout.Label("CREW PERFORMANCE",
		                "ScoreTextRedLg",
		                GUILayout.Width(250));

		GUILayout.BeginHorizontal();
		GUILayout.Space(5);

		GUILayout.Label("Player", styleScoreTextBlack, GUILayout.Width(150));
		
		GUILayout.Space(10);
		
		GUILayout.Label("Kills", styleScoreTextBlack, GUILayout.Width(75));
		
		GUILayout.Label("Repairs", styleScoreTextBlack,  GUILayout.Width(100));
		
		GUILayout.EndHorizontal();

		foreach (IcarusPlayerStats stats in IcarusPlayerObject.SortedStats)
		{
			if (stats == null)
				continue;

			GUILayout.BeginHorizontal();
			GUILayout.Space(5);

			GUILayout.Label(stats.player.UserName, styleScoreTextRed, GUILayout.Width(150));
			
			GUILayout.Space(10);
			
			GUILayout.Label(stats.totalKills.ToString(), styleScoreTextBlackSm, GUILayout.Width(75));
			
			GUILayout.Label(stats.repairTime + " sec", styleScoreTextBlackSm, GUILayout.Width(100));
			
			GUILayout.EndHorizontal();
		}

		GUILayout.EndArea();
	}

	/// <summary>
	/// Top-right score summary. Kill rows come from the mission's kill markers, and the totals row
	/// sums the per-marker counts and scores in this loop.
	/// </summary>
	public void DrawScoreBlock()
	{
		Rect scoreRect = new Rect(Screen.width - 340, -10, 360, 250);
		GUILayout.BeginArea(scoreRect, "", "CustomizerPaper");
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("STATS",
		                styleScoreTextBlack,
		                GUILayout.Width(250));
		GUILayout.Label("SCORE",
		                styleScoreTextBlack, 
		                GUILayout.Width(75));
		GUILayout.EndHorizontal();

		GUILayout.BeginHorizontal();
		GUILayout.Label("Cargo remaining: ",
		                styleScoreTextRed,
		                GUILayout.Width(175));
		
		// If cargo tests false, the count shows as 0 in the default label style.
		if (ShipManager.Instance.cargo)
		{
			GUILayout.Label(ShipManager.Instance.cargo.currentCargo.ToString(),
			                styleScoreTextBlack,
			                GUILayout.Width(75));
		}
		else
		{
			GUILayout.Label("0", GUILayout.Width(75));
		}
		
		GUILayout.Label(NumberStringNoDecimal(Scoring.GetCargoScore()),
		                styleScoreTextBlackSm,
		                GUILayout.Width(75));
		GUILayout.EndHorizontal();
		
		GUILayout.Label("Kills ",
		                styleScoreTextRed);
		
		int totalKills = 0;
		int killScore = 0;
		
		foreach (string marker in MissionManager.Instance.kills.Keys)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Label(Strings.Get(marker),
			                styleScoreTextBlackSm,
			                GUILayout.Width(175));
			GUILayout.Label("x" + Scoring.GetTotalKillsFor(marker),
			                styleScoreTextBlackSm,
			                GUILayout.Width(75));
			totalKills += Scoring.GetTotalKillsFor(marker);
			GUILayout.Label(NumberStringNoDecimal(Scoring.GetKillScoreFor(marker)),
			                styleScoreTextBlackSm,
			                GUILayout.Width(75));
			killScore += Scoring.GetKillScoreFor(marker);
			GUILayout.EndHorizontal();
		}
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("Total kills",
		                styleScoreTextBlackSm,
		                GUILayout.Width(175));
		GUILayout.Label("x" + totalKills,
		                styleScoreTextBlackSm,
		                GUILayout.Width(75));
		GUILayout.Label(killScore.ToString(),
		                styleScoreTextBlackSm,
		                GUILayout.Width(75));
		GUILayout.EndHorizontal();

		// A time row appears only for a Coliseum level whose destination was reached, while
		// Survival shows distance instead. Both rows are scored with Scoring.GetTimeScore.
		if (MissionManager.Instance.DestinationReached && MissionManager.Instance.Level.scoringMode == ScoringMode.Coliseum)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Label("Time spent",
			                "ScoreTextRedSm",
			                GUILayout.Width(175));
			GUILayout.Label(NumberString(MissionManager.Instance.missionTime), styleScoreTextBlackSm, GUILayout.Width(75));
			GUILayout.Label(NumberStringNoDecimal(Scoring.GetTimeScore()),
			                styleScoreTextBlackSm,
			                GUILayout.Width(75));
			GUILayout.EndHorizontal();
		}
		else if (MissionManager.Instance.Level.scoringMode == ScoringMode.Survival)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Label("Distance",
			                "ScoreTextRedSm",
			                GUILayout.Width(175));
			GUILayout.Label(NumberString(MissionManager.Instance.distanceTraveled),
			                styleScoreTextBlackSm,
			                GUILayout.Width(75));
			GUILayout.Label(NumberStringNoDecimal(Scoring.GetTimeScore()),
			                styleScoreTextBlackSm,
			                GUILayout.Width(75));
			GUILayout.EndHorizontal();
		}
		
		GUILayout.Space(15);
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("Total Score",
		                styleScoreTextRed,
		                GUILayout.Width(250));
		GUILayout.Label(Scoring.FinalScore.ToString(),
		                styleScoreTextRed,
		                GUILayout.Width(75));
		GUILayout.EndHorizontal();
		
		GUILayout.EndArea();
	}


	/// <summary>
	/// Records progress, then loads the given scene. Progress is recorded only when the destination
	/// was reached: the chosen upgrade is added, tier 2 before tier 1, the current level is added
	/// to unlocked if absent, and the campaign is saved to prefs. Otherwise the method only loads
	/// the scene.
	/// </summary>
	public void SaveAndReturn(string nextLevel)
	{
		if (MissionManager.Instance.DestinationReached)
		{
			Upgrade getUpgrade = null;

			string thisLevel = Application.loadedLevelName;

			// The Length checks skip a tier with no entries even if its index is set.
			if (selectedUpgrade2 >= 0 && MissionManager.Instance.upgrades2.Length > 0)
			{
				getUpgrade = MissionManager.Instance.upgrades2[selectedUpgrade2];
			}
			else if (selectedUpgrade1 >= 0 && MissionManager.Instance.upgrades1.Length > 0)
			{
				getUpgrade = MissionManager.Instance.upgrades1[selectedUpgrade1];
			}

			if (getUpgrade != null)
			{
				Campaign.Instance.AddUpgrade(thisLevel, getUpgrade);
			}
			
			if (!Campaign.Instance.unlocked.Contains(Application.loadedLevelName))
			{
				Campaign.Instance.unlocked.Add(Application.loadedLevelName);
			}
			
			Campaign.Instance.SaveToPrefs();
		}
		Application.LoadLevel(nextLevel);
	}

	/// <summary>
	/// Truncates toward zero; for example, 87.9 gives "87" and -2.7 gives "-2".
	/// </summary>
	public string NumberStringNoDecimal(float f)
	{
		int i = (int)f;
		
		return i.ToString();
	}
	
	/// <summary>
	/// Builds two-decimal text by truncation, not rounding: the whole part, a dot, then the next
	/// two digits. Example: 1.0625 gives left 1 and right 106 - 100 = 6, which is padded to "1.06".
	/// </summary>
	public string NumberString(float f)
	{
		int left = (int)f;
		
		int right = (int)(f * 100) - left * 100;
		
		string s = "" + left + ".";
		
		if (right < 10)
		{
			s += 0;
		}
		
		s += "" + right;
		
		return s;
	}
}
