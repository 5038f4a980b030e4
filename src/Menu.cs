/*
 * Runs the game's front-end menu: the main menu text buttons (built as sprites), an IMGUI route
 * map of campaign levels with save-slot management, a level splash and loading screen, and a
 * credits screen. Awake settles which level sets are unlocked and wires the window callbacks.
 * BuildUnlocked then turns the current campaign into the list of scene names the map shows, and
 * SetupText creates the sprite buttons. Each move between screens points the main camera's
 * SplineController at a new spline root, and its completion callback (OnMenuCamera or
 * OnCustomizer) opens the next screen. Picking a level runs OpenLevel to fade in the splash, and a
 * click there runs LoadLevel. The static InCampaign and initialAwake flags outlive scene loads, so
 * Start can tell a return from a level apart from a first launch.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using MuseBase;

public class Menu : MonoBehaviour {
    /// <summary>
    /// Target colour for the hover fades; the matching end-of-hover handlers fade back to white
    /// over the same 0.15 s.
    /// </summary>
    static Color hoverColor = new Color(0.976f,0.325f,0.4f);
    /// <summary>
    /// Tints used when drawing map lines: rollover for the level under the mouse, beatenLevel when
    /// the campaign's unlocked list contains the scene, newLevel otherwise, and lockedLevel for
    /// background lines of levels missing from the unlocked array.
    /// </summary>
    public Color newLevel = Color.red, beatenLevel = Color.blue, lockedLevel = Color.gray, rollover = Color.green;
    /// <summary>
    /// Set true by OpenLevel just before a level loads and false by OpenMainMenu. Because it is
    /// static it survives the scene change, so Start on re-entry skips the main menu and flies
    /// straight to the map.
    /// </summary>
    public static bool InCampaign = false;
    /// <summary>
    /// True until the first Start that is not a return from a campaign level. It gates the default
    /// full-version setting in Awake and the one-time version check in Start.
    /// </summary>
    static bool initialAwake = true;
    /// <summary>
    /// Filled from IcarusLevel.AllLevels in Awake after the level sets are unlocked. The map loops
    /// and the tooltip-to-level lookup iterate it.
    /// </summary>
    public IcarusLevel[] levels;

	public UISpriteManager UI;
    public UIFont TrajanBoldGrad;
    
    public AnimationManager character;
    public SpinOnCommand wheel;

	/// <summary>
	/// Spline roots handed to cameraSpline.ChangeRoot for each camera move. The caller picks one
	/// according to where the menu is coming from and going to.
	/// </summary>
	public GameObject mainToMapSpline, mapToMainSpline, mapToCustomizeSpline, customizeToMainSpline, customizeToMapSpline;
    /// <summary>
    /// Four IMGUI windows drawn every OnGUI. Update stretches each one to the current screen size
    /// whenever the resolution changes.
    /// </summary>
    MuseWindow
        levelSelect = new MuseWindow(new Rect(0,0,840,480)),
        levelSplash = new MuseWindow(new Rect(0,0,840,480)),
        main = new MuseWindow(new Rect(0,0,840,480), "MainWindow"),
        credits = new MuseWindow(new Rect(0,0,840,480));
    IcarusLevel selectedLevel;
    /// <summary>
    /// Becomes true only after the splash has fully faded in, and is cleared on the click that
    /// starts LoadLevel, so a single click starts only one load.
    /// </summary>
    bool allowContinue = false;
    SplineController cameraSpline;
    OptionsWindow controlsWindow;
    ShipCustomizer customizer;
    /// <summary>
    /// Kept false while the map slides in; LevelSelectWindow copies it into GUI.enabled so level
    /// buttons ignore clicks until AnimateMap finishes.
    /// </summary>
    bool showLevelButtons = false;
    /// <summary>
    /// Editor-only toggle. When it is on, clicking a level adds it to the campaign's unlocked list
    /// instead of opening it.
    /// </summary>
    bool unlockMode = false;
    /// <summary>
    /// True while LoadLobby waits for the lobby scene. The hover handlers, most button handlers and
    /// AllowMultiplayer check it to block input during that wait.
    /// </summary>
    bool loading = false;
    /// <summary>
    /// Save slot waiting for delete confirmation, or -1 when no delete prompt is shown.
    /// </summary>
    int deletionCandidate = -1;
    /// <summary>
    /// Progress of the map slide-in, from 0 to 1. AnimateMap advances it; LevelSelectWindow uses it
    /// for the disabled-state alpha and the vertical offset of the map.
    /// </summary>
    float t;
    /// <summary>
    /// Scene names shown on the map, rebuilt by BuildUnlocked and searched with Array.IndexOf. It
    /// must exist before SetupText runs, because OpenMainSprites reads it.
    /// </summary>
    public string[] unlocked;
    /// <summary>
    /// All four conditions must hold. For example, while the standalone version check is pending
    /// upToDate is false, so multiplayer hovers and clicks do nothing.
    /// </summary>
    bool AllowMultiplayer {
        get { return DistributionConfig.NetworkEnabled && !MuseConfig.Offline && upToDate && !loading; }
    }

    /// <summary>
    /// Assigned in Awake, so it refers to the most recently awoken menu.
    /// </summary>
    public static Menu Instance;
    /// <summary>
    /// Starts true. Start sets it false before VersionTest in networked standalone builds, which
    /// keeps multiplayer disabled until the check passes.
    /// </summary>
    bool upToDate = true;
    
    /// <summary>
    /// Looks up the named styles in the primary skin. It is called from Start, which runs before
    /// the first OnGUI, so MainWindow's style fields are set by the time it draws.
    /// </summary>
    void CacheStyles() {
        styleTitleBox = MuseWinSettings.PrimarySkin.GetStyle("TitleBox");
        styleTitleLogo = MuseWinSettings.PrimarySkin.GetStyle("TitleLogo");
        styleSinglePlayer = MuseWinSettings.PrimarySkin.GetStyle("SinglePlayer");
        styleMultiPlayer = MuseWinSettings.PrimarySkin.GetStyle("MultiPlayer");
        styleBreachLock = MuseWinSettings.PrimarySkin.GetStyle("BreachLock");
        styleBottomBox = MuseWinSettings.PrimarySkin.GetStyle("BottomBox");
        styleExit = MuseWinSettings.PrimarySkin.GetStyle("Exit");
        styleOptions = MuseWinSettings.PrimarySkin.GetStyle("Options");
        styleBuyNow = MuseWinSettings.PrimarySkin.GetStyle("BuyNow");
        styleCredits = MuseWinSettings.PrimarySkin.GetStyle("Credits");
        styleNotTheFuture = MuseWinSettings.PrimarySkin.GetStyle("NotTheFuture");
        styleBuildNumber = MuseWinSettings.PrimarySkin.GetStyle("BuildNumber");
    }

    IcarusLevel intoTheBreach;
    public ModularLevelSet demoLevels;
    public ModularLevelSet[] levelSets;

    /// <summary>
    /// The order here matters. Level resources are loaded before LevelsInit, and level sets are
    /// unlocked before AllLevels is read. Window functions are assigned before windows open,
    /// Campaign.LoadFromPrefs runs before BuildUnlocked reads Campaign.Instance, and BuildUnlocked
    /// runs before SetupText because OpenMainSprites reads unlocked.
    /// </summary>
    void Awake() {
		intoTheBreach = IcarusLevel.Get("thebreach");

        if (DistributionConfig.NetworkEnabled) {
            Debug.Log(MuseGames.BasePath);
        }
        Instance = this;
        IcarusLevel.LoadLevelResources();
        // Applied only on the first awake of a standalone build, so a later reload of this scene
        // keeps whatever IsFullVersion was set to since, for example by PlayDemoVersion.
        if (initialAwake && MuseConfig.IsStandalone) {
            IcarusLevel.IsFullVersion = DistributionConfig.DefaultFullVersion;
        }

        // A user already logged in when the scene loads gets the purchase check immediately
        // instead of waiting for a login callback.
        if (MuseGames.User != null && MuseGames.User.Id >= 0) { 
            OnLoginSuccess();
        }

        IcarusLevel.LevelsInit();
        // With modular purchase, every set starts locked, the first set is opened, and the store
        // check may unlock others. This assumes levelSets has at least one entry. Without modular
        // purchase, only demoLevels is unlocked here.
        if (DistributionConfig.ModularPurchase) {
            Debug.Log("Lock all");
            // Initially lock sets
            for (int i = 0; i < levelSets.Length; i++) {
                levelSets[i].unlocked = false;
            }

            // Demo is standard
            IcarusLevel.UnlockSet(levelSets[0]);
            Debug.Log("Test unlocked");

            // Test with the store to see if this item has been purchased
            IcarusLevel.PurchaseTest(levelSets);
        } else {
            IcarusLevel.UnlockSet(demoLevels);
        }
        
        levels = IcarusLevel.AllLevels();
        controlsWindow = GetComponent(typeof(OptionsWindow)) as OptionsWindow;
        customizer = GetComponent(typeof(ShipCustomizer)) as ShipCustomizer;
        cameraSpline = Camera.main.GetComponent(typeof (SplineController)) as SplineController;

        // Each window draws through its assigned function. Only main starts open; credits is
        // layered in front so it covers the other windows when shown.
        levelSelect.Function = LevelSelectWindow;
        levelSplash.Function = LevelSplashWindow;
        main.Function = MainWindow;
        main.Open();
        levelSelect.Close();
        levelSplash.Close();
        credits.Function = CreditsWindow;
        credits.Close();
        credits.layering = MuseWindow.Depth.Front;
        Campaign.LoadFromPrefs();
        BuildUnlocked();
        SetupText();
    }

    /// <summary>
    /// Unlocks every level set whose itemId matches; with no match nothing changes. It does not
    /// rebuild the unlocked array, so the map reflects the change only after the next
    /// BuildUnlocked.
    /// </summary>
    public void UnlockItem(int itemId) {
        for (int i = 0; i < levelSets.Length; i++) {
            if (itemId == levelSets[i].itemId) {
                IcarusLevel.UnlockSet(levelSets[i]);
            }
        }
    }

    /// <summary>
    /// The dictionary works as a set keyed by scene name, so a level reached from several places is
    /// listed once. clearskies is always included. Every campaign-unlocked level is added along
    /// with its leads, but if any lead is itself unlocked and has further leads, only the dead-end
    /// leads are added. Example: A leads to B (which leads on to C) and D (no leads). Once B is
    /// unlocked, D is added for A and B comes from its own entry. Before that, both B and D are
    /// added.
    /// </summary>
    void BuildUnlocked() {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict["clearskies"] = "clearskies";
        if (Campaign.Instance != null) {
            foreach (string val in Campaign.Instance.unlocked) {
                // Each level is rebuilt from its scene name so that its leads can be read.
                IcarusLevel lev = new IcarusLevel(val);
                dict[lev.sceneName] = lev.sceneName;
                bool leadsCompleted = false;
                if (lev.leads != null) {
                    // Check for completion of any branch
                    foreach (string branch in lev.leads) {
                        IcarusLevel lv = new IcarusLevel(branch);
                        // A branch counts as completed only when the campaign has unlocked it and
                        // it has leads of its own.
                        if (Campaign.Instance.unlocked.Contains(branch) && lv.leads != null && lv.leads.Length > 0) {
                            leadsCompleted = true;
                        }
                    }
                    // Load all leads
                    foreach (string branch in lev.leads) {
                        IcarusLevel lv = new IcarusLevel(branch);
                        // If a lead is complete and it has not leads load it
                        if (!leadsCompleted || lv.leads == null || lv.leads.Length == 0) {
                            dict[branch] = branch;
                        }
                    }
                }
                
            }
        }
        
        // Dictionary order is unspecified, but every consumer searches with IndexOf, so order does
        // not matter.
        unlocked = new List<string>(dict.Values).ToArray();
    }

	/// <summary>
	/// Creates each main-menu sprite button with its click and hover handlers. Wheel icons are
	/// parented to the text at local offset (-50, -2) so they sit to the left of it. Positions
	/// depend on the screen size; FixSprites reapplies the same numbers on resize. quitText starts
	/// deactivated, and OpenMainSprites activates it only in standalone builds. The final
	/// OpenMainSprites call makes the menu visible; Start hides it again when returning from a
	/// campaign level.
	/// </summary>
	public void SetupText() {
		campaignText = UI.AddSpriteTextButton(Strings.campaignTitle, TrajanBoldGrad, new Vector2(75, 200), new Vector2(1,1), SinglePlayer);
		UISprite menuWheel = UI.AddSprite(true, new Vector2(0,0), new Vector2(1,1), HUDSprites.MenuWheel);
		menuWheel.parent = campaignText;
		menuWheel.localPosition = new Vector2(-50, -2);
		campaignText.MakeHover(StartHover, EndHover);

		// The y position scales with the screen. At a height of 600, 210 + 60 puts the button at y
		// = 270.
		multiplayerText = UI.AddSpriteTextButton(Strings.multiplayerTitle, TrajanBoldGrad, new Vector2(75, 210f + Screen.height * 0.1f), new Vector2(1,1), MultiPlayer);
		menuWheel = UI.AddSprite(false, new Vector2(0,0), new Vector2(1,1), HUDSprites.MenuWheel);
		menuWheel.parent = multiplayerText;
		menuWheel.localPosition = new Vector2(-50, -2);
        multiplayerText.MakeHover(StartHoverMP, EndHoverMP);

		intoTheBreachText = UI.AddSpriteTextButton(Strings.intoTheBreachTitle, TrajanBoldGrad, new Vector2(60, 210f + Screen.height * 0.25f), new Vector2(0.75f, 0.75f), IntoTheBreach);
		// Kept in a field because OpenMainSprites swaps it between the wheel and lock sprites
		// depending on whether the Breach is available.
		breachLock = UI.AddSprite(true, new Vector2(0,0), new Vector2(1,1), HUDSprites.MenuWheel);
		breachLock.parent = intoTheBreachText;
		breachLock.scale = new Vector2(0.75f, 0.75f);
		breachLock.localPosition = new Vector2(-50, -2);
        intoTheBreachText.MakeHover(StartHoverBreach, EndHoverBreach);

		quitText = UI.AddSpriteTextButton(Strings.quitTitle, TrajanBoldGrad, new Vector2(75, Screen.height - 75), new Vector2(1, 1), Quit);
		menuWheel = UI.AddSprite(true, new Vector2(0,0), new Vector2(1,1), HUDSprites.MenuWheel);
		menuWheel.parent = quitText;
		menuWheel.localPosition = new Vector2(-50, -2);
		quitText.MakeHover(StartHover, EndHover);
        quitText.Deactivate(0);

		optionsText = UI.AddSpriteTextButton(Strings.options, TrajanBoldGrad, new Vector2(Screen.width - 250, Screen.height - 10), new Vector2(0.5f, 0.5f), Options);
        optionsText.MakeHover(StartHover, EndHover);

		creditsText = UI.AddSpriteTextButton(Strings.credits, TrajanBoldGrad, new Vector2(Screen.width - 100, Screen.height - 10), new Vector2(0.5f, 0.5f), Credits);
        creditsText.MakeHover(StartHover, EndHover);

        purchaseFullText = UI.AddSpriteTextButton(Strings.upgrade, TrajanBoldGrad, new Vector2(25, Screen.height - 10), new Vector2(0.5f, 0.5f), PurchaseFullVersion);
        purchaseFullText.MakeHover(StartHover, EndHover);

		// Scaled to half the screen width and given a high Depth value.
		bottomBox = UI.AddSprite(true, new Vector2(0, Screen.height - 10), new Vector2(Screen.width / 2f, 3), HUDSprites.MenuBottomBox);
		bottomBox.Depth = 10000;

        FixSprites();
        OpenMainSprites();
    }

    /// <summary>
    /// Repeats the positions used in SetupText. The two must be changed together, or buttons will
    /// jump after a resize.
    /// </summary>
    void FixSprites() {
		campaignText.position = new Vector2(75, 200);
		multiplayerText.position = new Vector2(75f, 210f + Screen.height * 0.1f);
		intoTheBreachText.position = new Vector2(60f, 210f + Screen.height * 0.25f);
		quitText.position = new Vector2(75, Screen.height - 75);
		creditsText.position = new Vector2(Screen.width - 100, Screen.height - 10);
		optionsText.position = new Vector2(Screen.width - 250, Screen.height - 10);
		purchaseFullText.position = new Vector2(25, Screen.height - 10);
		bottomBox.position = new Vector2(0, Screen.height - 10);
    }

    /// <summary>
    /// Hover fades are suppressed while the lobby is loading.
    /// </summary>
    void StartHover(UINode n) {
		if (!loading) n.FadeColor(hoverColor, 0.15f);
    }
    
    void EndHover(UINode n) {
		if (!loading) n.FadeColor(Color.white, 0.15f);
	}

    /// <summary>
    /// Gated on AllowMultiplayer, so a disabled multiplayer button never brightens.
    /// </summary>
    void StartHoverMP(UINode n) {
        if (AllowMultiplayer) n.FadeColor(hoverColor, 0.15f);
    }
    
    void EndHoverMP(UINode n) {
        if (AllowMultiplayer) n.FadeColor(Color.white, 0.15f);
    }

    /// <summary>
    /// Uses the same condition as IntoTheBreach and OpenMainSprites: the scene must be in unlocked
    /// and the full version active.
    /// </summary>
    void StartHoverBreach(UINode n) {
        if (!loading && Array.IndexOf(unlocked, "thebreach") != -1 && IcarusLevel.IsFullVersion)
            n.FadeColor(hoverColor, 0.15f);
    }
    
    void EndHoverBreach(UINode n) {
        if (!loading && Array.IndexOf(unlocked, "thebreach") != -1 && IcarusLevel.IsFullVersion)
            n.FadeColor(Color.white, 0.15f);
    }

    /// <summary>
    /// Switches to demo mode and rebuilds the unlocked list.
    /// </summary>
    public void PlayDemoVersion() {
        IcarusLevel.IsFullVersion = false;
        BuildUnlocked();
	}

    public void Start() {
        CacheStyles();
        // Returning from a level: hide the main menu and login button and fly to the map, where
        // OnMenuCamera starts AnimateMap. initialAwake is left unchanged on this path.
        if (InCampaign) {
            main.Close();
            CloseMainSprites();
            (GetComponent(typeof(MuseLoginWindow)) as MuseLoginWindow).showLoginButton = false;
            cameraSpline.ChangeRoot(mainToMapSpline, 1.5f);
            cameraSpline.FollowSpline(OnMenuCamera);
        }
        else if (initialAwake) {
            // Only networked standalone builds check the version. Every other first launch is
            // treated as up to date straight away.
            if (MuseConfig.IsStandalone && DistributionConfig.NetworkEnabled) {
                upToDate = false;
                StartCoroutine(VersionTest());
            }
            else {
                upToDate = true;
            }
            initialAwake = false;
        }
    }

    /// <summary>
    /// A missing game record counts as up to date. The coroutine yields one frame before showing
    /// the download prompt.
    /// </summary>
    IEnumerator VersionTest() {
        if (MuseGames.Game == null) {
            upToDate = true;
        }
        else {
            upToDate = DistributionConfig.VersionNumber >= MuseGames.Game.StandaloneVersion;
        }
        yield return 0;
        if (!upToDate) {
            ModalConfirmation.Confirm(Strings.aNewVersionIsAvailable, Strings.download, Strings.later, ConfirmGetNewVersion);
        }
    }

    void ConfirmGetNewVersion(bool get) {
        if (get) {
            Application.OpenURL(DistributionConfig.MuseStoreUrl);
        }
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so being offline alone is enough to run the purchase
    /// check.
    /// </summary>
    public void OnLoginSuccess() {
        Debug.Log("OnLoginSuccess");
        if (MuseGames.User != null && MuseGames.User.Id >= 0 || MuseConfig.Offline ) {
            IcarusLevel.PurchaseTest(levelSets);
        }
    }

    /// <summary>
    /// The skin is reassigned on every GUI call before the four windows draw, in a fixed order.
    /// </summary>
    public void OnGUI() {
        GUI.skin = MuseWinSettings.PrimarySkin;
        main.Draw();
        levelSelect.Draw();
        levelSplash.Draw();
        credits.Draw();
    }

    public void Open() {
        main.Open();
    }

    /// <summary>
    /// The spline is chosen by where the camera is: from the map when level select is open,
    /// otherwise from the customizer. Orthographic mode is turned off because OnCustomizer turns it
    /// on.
    /// </summary>
    public void OpenMainMenu() {
        Debug.Log(Time.time);
        InCampaign = false;
        if (levelSelect.IsOpen) {
            cameraSpline.ChangeRoot(mapToMainSpline, 1.5f);
        }
        else {
            cameraSpline.ChangeRoot(customizeToMainSpline, 1.5f);
        }
        cameraSpline.FollowSpline();
        Camera.main.orthographic = false;
        MuseLoginWindow lw = GetComponent(typeof(MuseLoginWindow)) as MuseLoginWindow;
        lw.showLoginButton = true;
        controlsWindow.Close(false);
        customizer.Close();
        levelSelect.Close();
        levelSplash.Close();
        OpenMainSprites();
        main.Open();
    }

    /// <summary>
    /// Returns from the customizer to the map over 0.5 s. OnMenuCamera replays the map slide-in on
    /// arrival.
    /// </summary>
    public void BackToMap() {
        cameraSpline.ChangeRoot(customizeToMapSpline, 0.5f);
        cameraSpline.FollowSpline(OnMenuCamera);
        customizer.Close();
        Camera.main.orthographic = false;
    }

    /// <summary>
    /// All main-menu sprites fade out over 0.5 s, whether or not each one was activated.
    /// </summary>
    void CloseMainSprites() {
		campaignText.Deactivate(0.5f);
		multiplayerText.Deactivate(0.5f);
		quitText.Deactivate(0.5f);
		intoTheBreachText.Deactivate(0.5f);
		optionsText.Deactivate(0.5f);
		creditsText.Deactivate(0.5f);
		bottomBox.Deactivate(0.5f);
        purchaseFullText.Deactivate(0.5f);
    }

    /// <summary>
    /// Quit appears only in standalone builds, and multiplayer only when networking is enabled.
    /// Multiplayer is dimmed when AllowMultiplayer is false, and Update keeps that dimming current
    /// afterwards.
    /// </summary>
    void OpenMainSprites() {
		campaignText.Activate(0.5f);
		if (MuseConfig.IsStandalone) {
			quitText.Activate(0.5f);
		}
        if (DistributionConfig.NetworkEnabled) {
            multiplayerText.Activate(0.5f);
            if (!AllowMultiplayer) {
                multiplayerText.FadeAlpha(0.5f, 0.6f);
            }
        }
	    // The Breach text starts transparent and fades in through Activate. When it is unavailable
	    // it is tinted grey, dimmed by FadeAlpha, and given the lock sprite instead of the wheel.
	    if (Array.IndexOf(unlocked, "thebreach") != -1 && IcarusLevel.IsFullVersion) {
	        intoTheBreachText.SetColor = new Color(1, 1, 1, 0);
	        intoTheBreachText.Activate(0.5f);
			breachLock.SwapEqualSprite(HUDSprites.MenuWheel);
	    } else {
	        intoTheBreachText.SetColor = new Color(0.6f, 0.6f, 0.6f, 0f);
	        intoTheBreachText.Activate(0.5f);
	        intoTheBreachText.FadeAlpha(0.5f, 0.6f);
			breachLock.SwapEqualSprite(HUDSprites.Lock);
	    }
        // The upgrade button appears only in a non-full build that does not sell level sets
        // separately.
        if (!IcarusLevel.IsFullVersion && !DistributionConfig.ModularPurchase) {
            purchaseFullText.Activate(0.5f);
        }
        optionsText.Activate(0.5f);
        creditsText.Activate(0.5f);
        bottomBox.Activate(0.5f);
    }

    /// <summary>
    /// Hides the main menu and flies the camera to the map; OnMenuCamera then slides the map in.
    /// </summary>
    void SinglePlayer(int id) {
        if (!loading) {
    		MenuSounds.Instance.PlayClick();
            main.Close();
            CloseMainSprites();
            cameraSpline.ChangeRoot(mainToMapSpline, 1.5f);   
            cameraSpline.FollowSpline(OnMenuCamera);
            MuseLoginWindow lw = GetComponent(typeof(MuseLoginWindow)) as MuseLoginWindow;
            lw.showLoginButton = false;
        }
    }

    void MultiPlayer(int id) {
        if (AllowMultiplayer) {
            StartCoroutine(LoadLobby());
        }
    }

	/// <summary>
	/// Skips the map entirely. selectedLevel must be set before the zero-duration spline move,
	/// because OnCustomizer reads it on arrival.
	/// </summary>
	void IntoTheBreach(int id) {
		if (!loading && Array.IndexOf(unlocked, "thebreach") != -1 && IcarusLevel.IsFullVersion) {
	        MenuSounds.Instance.PlayClick();
	        main.Close();
	        CloseMainSprites();
	        selectedLevel = new IcarusLevel("thebreach");
	        cameraSpline.ChangeRoot(mapToCustomizeSpline, 0);
	        cameraSpline.FollowSpline(OnCustomizer);
		}
	}

	/// <summary>
	/// Quitting goes through a confirmation dialog, and OnQuitConfirm acts only on a positive
	/// answer.
	/// </summary>
	void Quit(int id) {
        if (!loading) {
    		MenuSounds.Instance.PlayClick();
    		ModalConfirmation.Confirm(Strings.areYouSureYouWantToQuit, Strings.quit, Strings.keepPlaying, OnQuitConfirm);
        }
	}

    /// <summary>
    /// The options window replaces the main menu, so the main sprites are hidden while it is open.
    /// </summary>
    void Options(int id) {
        if (!loading) {
            MenuSounds.Instance.PlaySmallClick();
            controlsWindow.Open();
            main.Close();
            CloseMainSprites();
        }
    }

	void Credits(int id) {
        if (!loading) {
    		MenuSounds.Instance.PlaySmallClick();
    		credits.Open();
        }
	}

    /// <summary>
    /// Draws the build number in the top-left corner, then the title logo and tagline. GUI.enabled
    /// is cleared while loading so these controls grey out.
    /// </summary>
    void MainWindow(int id) {
        Rect buildNumber = new Rect(2, 2, 96, 12);
        GUI.Label(buildNumber, "build " + DistributionConfig.BuildNumber, styleBuildNumber);
        GUI.enabled = !loading;
		GUILayout.BeginHorizontal(styleTitleBox);
		GUILayout.FlexibleSpace();
        GUILayout.Space(40);
        GUILayout.Label("", styleTitleLogo);
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
            GUI.enabled = !loading;
            GUILayout.FlexibleSpace();
            GUILayout.Label(Strings.thisIsNotTheFuture, styleNotTheFuture);
        GUILayout.EndHorizontal();
		// Extra spacing is added only on standalone screens at least 512 pixels tall.
		if (MuseConfig.IsStandalone && Screen.height >= 512) {
            GUILayout.Space(30);
        }
        GUILayout.FlexibleSpace();
    }

    void OnQuitConfirm(bool confirmed) {
        if (confirmed) {
            Application.Quit();
        }
    }

    /// <summary>
    /// The window is resized to the screen every draw. A transparent full-screen button closes it
    /// on any click, and flexible spaces centre the credits texture.
    /// </summary>
    void CreditsWindow(int id) {
        credits.windowRect.height = Screen.height;
        credits.windowRect.width = Screen.width;
        Rect button = new Rect(0,0,Screen.width, Screen.height);
        if (GUI.Button(button, "", "label")) {
            credits.Close();
        }
        GUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            GUILayout.BeginVertical();
            GUILayout.FlexibleSpace();
        GUILayout.Label(creditsScreen);
                    GUILayout.FlexibleSpace();
            GUILayout.EndVertical();
            GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
    }
    
    public Texture2D creditsScreen;

    void PurchaseFullVersion(int id) {
        StartCoroutine(OpenStore());
    }

    /// <summary>
    /// Leaves fullscreen and waits one frame before opening the upgrade page, so the page is not
    /// hidden behind the game window.
    /// </summary>
    IEnumerator OpenStore() {
        Screen.fullScreen = false;
        yield return 0;
        DistributionConfig.OpenUpgrade();
    }

    /// <summary>
    /// Polls every frame until the streamed lobby scene is loadable. The loading flag blocks the
    /// other menu actions for the whole wait.
    /// </summary>
    IEnumerator LoadLobby() {
        loading = true;
        while (!Application.CanStreamedLevelBeLoaded("lobby")) {
            yield return 0;
        }
        Application.LoadLevel("lobby");
        loading = false;
    }

    /// <summary>
    /// Camera arrival callback for the map. It starts the slide-in animation.
    /// </summary>
    void OnMenuCamera() {
        StartCoroutine(AnimateMap());
    }

    /// <summary>
    /// Customizer arrival callback. It switches the camera to orthographic and passes the selected
    /// scene name, so selectedLevel must be non-null.
    /// </summary>
    void OnCustomizer() {
        Camera.main.orthographic = true;
        customizer.selectedLevel = selectedLevel.sceneName;
        customizer.Open();
    }

    /// <summary>
    /// Waits 0.5 s, opens the map, then raises t at 4 per second, about 0.25 s in total (roughly 15
    /// frames at 60 fps), before enabling the level buttons.
    /// </summary>
    IEnumerator AnimateMap() {
        showLevelButtons = false;
        yield return new WaitForSeconds(0.5f);
        levelSelect.Open();
        levelSelect.windowRect.x = 0;
        t =0;
        while(t < 1) {
            t += Time.deltaTime * 4;
            yield return 0;
        }
        showLevelButtons = true;
    }

    /// <summary>
    /// Map window. The hovered level is drawn first and again near the end, so its highlighted line
    /// sits above the rest. Locked background lines come next, then the unlocked levels' line
    /// buttons, then invisible hover boxes whose tooltip carries the scene name. Purchase buttons
    /// for locked sets follow. On Repaint, GUI.tooltip becomes the hover key for the next frame.
    /// The campaign list, back button and editor tools are drawn outside the map group in screen
    /// coordinates.
    /// </summary>
    void LevelSelectWindow(int id) {
        
        GUI.enabled = showLevelButtons;

        // While the buttons are disabled, the map's alpha follows the slide-in progress.
        if (!GUI.enabled) {
            GUI.color = new Color(1,1,1,t);
        }
        Vector2 mouse = Input.mousePosition;
        // Input.mousePosition has its origin at the bottom-left, while GUI coordinates start at
        // the top-left, so y is flipped.
        mouse.y = Screen.height - mouse.y;
        // The map art is laid out for 1920x1200 and keeps its aspect ratio. At 1280x800 the scale
        // is 0.667, so the 1500x1024 map becomes about 1000x683, anchored bottom-right at x = 280.
        // When t = 1, y is about 117; at t = 0, half the screen height (400) is added, so it
        // slides up from below.
        float mapScale = Mathf.Min(Screen.width / 1920.0f, Screen.height / 1200.0f);

        float mapX = Screen.width  - 1500 * mapScale;
        float mapY = Screen.height - 1024 * mapScale + Screen.height * MathLib.Clamp01(1 - t) * 0.5f;
        Rect mapRect = new Rect(
            mapX,
            mapY,
            1500 * mapScale,
            1024 * mapScale);
        GUI.BeginGroup(mapRect, new GUIStyle("MapBackground"));


        // Hovered
        if (hovered != null) {
            LevelButton(hovered, mapScale, mapX, mapY, mouse );
        }
        
        // Background Lines
        foreach (IcarusLevel lvl in levels) {
            if (lvl.line != null && Array.IndexOf(unlocked, lvl.sceneName) == -1) {
                GUI.color = lockedLevel;
                Rect btn = new Rect(
                    lvl.linePosition.x * mapScale,
                    lvl.linePosition.y * mapScale,
                    lvl.line.width * mapScale,
                    lvl.line.height * mapScale
                );
                GUI.Label(btn, lvl.line, GUIStyle.none);
            }
        }
        
        // Lines
        foreach (IcarusLevel lvl in levels) {
            if (lvl.line != null && Array.IndexOf(unlocked, lvl.sceneName) >= 0) {
                if (lvl.sceneName == hover) {
                    hovered = lvl;
                }
                else {
                    LevelButton(lvl, mapScale, mapX, mapY, mouse);
                }
            }
        }

        // Levels that also pass IsUnlocked are drawn a second time, over the first pass.
        foreach (IcarusLevel lvl in levels) {
            if (Array.IndexOf(unlocked, lvl.sceneName) >= 0 && lvl.IsUnlocked && lvl.line != null) {
                if (lvl.sceneName == hover) {
                    hovered = lvl;
                }
                else {
                    LevelButton(lvl, mapScale, mapX, mapY, mouse);
                }
            }
        }

        // Buttons
        foreach (IcarusLevel lvl in levels) {
            // Each invisible HoverBox button carries the scene name as its tooltip. That tooltip
            // is how the Repaint step below finds the hovered level.
            if (Array.IndexOf(unlocked, lvl.sceneName) >= 0 && lvl.mapPosition.width > 0 && lvl.mapPosition.height > 0) {
                Rect btn = new Rect(
                    lvl.mapPosition.x * mapScale,
                    lvl.mapPosition.y * mapScale,
                    lvl.mapPosition.width * mapScale,
                    lvl.mapPosition.height * mapScale
                );
                GUI.Button(btn, new GUIContent("", lvl.sceneName), "HoverBox");
            }
        }
        

        // Hover info
        if (hovered != null) {
            LevelButton(hovered, mapScale, mapX, mapY, mouse);
        }
        GUI.color = Color.white;

        // A 200-wide label starting 100 pixels left of map x 750 is centred on that point, near
        // the bottom of the map.
        if (hovered != null) {
            Rect diff = new Rect(
                750 * mapScale - 100,
                1000 * mapScale - 30,
                200, 40
            );
            GUI.Label(diff, "" + hovered.levelName + " (" + hovered.difficulty +  ")", "Difficulty");
        }

        // Purchase buttons

        if (DistributionConfig.ModularPurchase) {
            for (int i = 0; i < levelSets.Length; i++) {
                ModularLevelSet set = levelSets[i];
                if (set.unlocked == false) {
                    Rect buttonPos = new Rect(
                        set.buttonPosition.x * mapScale,
                        set.buttonPosition.y * mapScale,
                        (set.lockedButton != null ? set.lockedButton.width : 0) * mapScale,
                        (set.lockedButton != null ? set.lockedButton.height : 0) * mapScale
                    );
                    if (set.lockedHover != null && hover == set.setId) {
                        GUI.DrawTexture(buttonPos, set.lockedHover);
                    }
                    else if (set.lockedButton != null) {
                        GUI.DrawTexture(buttonPos, set.lockedButton);
                    }
                    if (GUI.Button(buttonPos, new GUIContent("", set.setId), "label")) {
                        ItemsManager.PurchaseItem(set.itemId);
                    }
                }
            }
        }

        // The tooltip is only valid after every control has been drawn, so it is read on Repaint.
        // The result drives highlighting on the following frame. If several levels share the scene
        // name, the last one wins.
        if (Event.current.type == EventType.Repaint) {
            hover = GUI.tooltip;
            hovered = null;
            if (hover.Length > 0) {
                foreach (IcarusLevel lvl in levels) {
                    if (lvl.sceneName == hover) {
                        hovered = lvl;
                    }
                }
            }
        }

        GUI.EndGroup();
        
        // From here on, drawing is outside the map group, in screen coordinates.
        Rect title = new Rect(0, 24, 300, 64);
        GUI.Label(title, Strings.selectARoute, "MapTitle");
        Rect campaigns = new Rect(0, Screen.height * 0.175f, 250, 300);
        GUILayout.BeginArea(campaigns);
        GUILayout.Label(Strings.yourCampaigns, "CampaignHeading");
        // Loops up to the maximum but draws only existing campaigns. The current slot is not
        // indented while the others shift right by 12 pixels. The X button appears only when more
        // than one campaign exists, so the last one cannot be deleted. Labels are one-based: slot
        // 0 shows 1.
        for (int i = 0; i < Campaign.MaxCampaigns; i++) {
            if (i < Campaign.CampaignList.Count) {
                int slot = Campaign.CampaignList[i];
                string bg = slot == Campaign.SaveSlot ? "MapCurrentCampaign" : "MapCampaign";
                GUILayout.BeginHorizontal();
                    if (slot != Campaign.SaveSlot) {
                        GUILayout.Space(12);
                    }
                    GUILayout.BeginVertical(bg);
                        GUILayout.BeginHorizontal(GUILayout.Width(175), GUILayout.Height(12));
                            GUILayout.FlexibleSpace();
                            if (Campaign.CampaignList.Count > 1 && GUILayout.Button("X", "CampaignClose")) {
                                deletionCandidate = slot;
                            }
                        GUILayout.EndHorizontal();
                        // Switching slot reloads that campaign, recalculates its upgrades and
                        // rebuilds the map list.
                        if (GUILayout.Button(Strings.campaignTitle + (slot + 1), bg + "Txt")) {
                            MenuSounds.Instance.PlaySmallClick();
                            Campaign.SaveSlot = slot;
                            Campaign.LoadFromPrefs();
                            Campaign.Instance.CalculateUpgrades();
                            BuildUnlocked();
                        }
                    GUILayout.EndVertical();
                GUILayout.EndHorizontal();
            }
        }
        // Deletion needs this second confirmation. Both buttons reset deletionCandidate, and a
        // delete also rebuilds unlocked.
        if (deletionCandidate >= 0) {
            GUILayout.Space(10);
            GUILayout.BeginHorizontal();
                GUILayout.Space(24);
                GUILayout.BeginVertical("CampaignDelPromptBg", GUILayout.Width(175));
                    GUILayout.Label(Strings.areYouSureYouWantToDelete, "CampaignDelPrompt");
                    GUILayout.BeginHorizontal();
                        if (GUILayout.Button(Strings.cancel, "CampaignDelButton")) {
                            MenuSounds.Instance.PlaySmallClick();
                            deletionCandidate = -1;
                        }
                        GUILayout.FlexibleSpace();
                        if (GUILayout.Button(Strings.delete, "CampaignDelButton")) {
                            MenuSounds.Instance.PlaySmallClick();
                            Campaign.DeleteCampaign(deletionCandidate);
                            deletionCandidate = -1;
                            BuildUnlocked();
                        }
                    GUILayout.EndHorizontal();
                GUILayout.EndVertical();
            GUILayout.EndHorizontal();
            GUILayout.Space(10);
        }
        // The add button is shown only while there is room for another campaign.
        if (Campaign.CampaignList.Count < Campaign.MaxCampaigns) {
            GUILayout.BeginHorizontal();
                GUILayout.Space(24);
                if (GUILayout.Button(Strings.addACampaign, "AddCampaign")) {
                    MenuSounds.Instance.PlaySmallClick();
                    Campaign.AddCampaign();
                    BuildUnlocked();
                }
            GUILayout.EndHorizontal();
        }
        GUILayout.EndArea();

        // The back button is sized to its text using the style's CalcSize.
        GUIStyle backStyle = new GUIStyle("MenuBack");
        GUIContent backText = new GUIContent(Strings.backToMainMenu);
        Vector2 backSz = backStyle.CalcSize(backText);
        Rect back = new Rect(5, 5, backSz.x, backSz.y);
        if (GUI.Button(back, backText, backStyle)) {
            MenuSounds.Instance.PlaySmallClick();
            OpenMainMenu();
        }
        // Editor-only tools: reset the campaign, grant the test loadout, and toggle unlock mode.
        if (Application.isEditor) {
            Rect cheat = new Rect(10, 420, 120, 24);
            GUI.Label(cheat, "Cheat!");
            Rect reset = new Rect(10, 450, 90, 24);
            if (GUI.Button(reset, "reset")) {
                MenuSounds.Instance.PlaySmallClick();
                Campaign.Reset();
                BuildUnlocked();
            }
            Rect upgrade = new Rect(110, 450, 90, 24);
            if (GUI.Button(upgrade, "upgrade")) {
                MenuSounds.Instance.PlaySmallClick();
                Campaign.Instance.AddUpgrades("debug", Upgrade.TestLoadout);
            }
            Rect unlock = new Rect(210, 450, 90, 24);
            unlockMode = GUI.Toggle(unlock, unlockMode, "unlock");
        }
    }

    /// <summary>
    /// Chooses the tint and texture (the select texture when hovered). A level failing IsUnlocked
    /// is drawn at half alpha, optionally labelled as full-version only, and returns without a
    /// button. Otherwise a clicked level is either unlocked in unlock mode, sent to the customizer
    /// when allowCustomizer is set, or has upgrades calculated along its campaign path before
    /// OpenLevel runs. The caller must have checked that lvl.line is non-null.
    /// </summary>
    public void LevelButton(IcarusLevel lvl, float mapScale, float mapX, float mapY, Vector2 mouse ) {
        Texture2D tx;
        if (hover == lvl.sceneName) {
            GUI.color = rollover;
            tx = lvl.lineSelect;
        } else if (Campaign.Instance.unlocked.Contains(lvl.sceneName)) {
            GUI.color = beatenLevel;
            tx = lvl.line;
        } else {
            GUI.color = newLevel;
            tx = lvl.line;
        }
        if (!lvl.IsUnlocked) {
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.5f);
            Rect btn2 = new Rect(
                lvl.linePosition.x * mapScale,
                lvl.linePosition.y * mapScale,
                lvl.line.width * mapScale,
                lvl.line.height * mapScale
            );
            GUI.Label(btn2, lvl.line, GUIStyle.none);
            if (!DistributionConfig.ModularPurchase) {
                GUI.color = Color.white;
                // A 120-wide label offset 60 pixels left of the line's midpoint is centred on the
                // line.
                Rect fullV = new Rect(
                    lvl.linePosition.x * mapScale + lvl.line.width * 0.5f * mapScale - 60,
                    lvl.linePosition.y * mapScale + lvl.line.height * mapScale * 0.5f,
                    120, 24
                );
                GUI.Label(fullV, Strings.fullVersion, "LockedLevel");
            }
            return;
        }
        Rect btn = new Rect(
            lvl.linePosition.x * mapScale,
            lvl.linePosition.y * mapScale,
            lvl.line.width * mapScale,
            lvl.line.height * mapScale
        );
        if (GUI.Button(btn, new GUIContent("", tx, lvl.sceneName), GUIStyle.none)) {
            MenuSounds.Instance.PlaySmallClick();

            if (unlockMode) {
                Campaign.Instance.unlocked.Add(lvl.sceneName);
                BuildUnlocked();
            }
            else {
                selectedLevel = lvl;
                if (lvl.allowCustomizer) {
                    levelSelect.Close();
                    cameraSpline.ChangeRoot(mapToCustomizeSpline, 0.5f);
                    cameraSpline.FollowSpline(OnCustomizer); 
                }
                else {
                    Campaign.Instance.CalculateUpgrades(
                        Campaign.Instance.BuildPath(lvl.sceneName)
                    );
                    StartCoroutine(OpenLevel(lvl));
                }
            }
        }
        GUI.color = Color.white;
    }

    /// <summary>
    /// Continues from the customizer: it restores perspective, flies back toward the map, and opens
    /// the stored selectedLevel.
    /// </summary>
    public void ProceedToLevel() {
        Camera.main.orthographic = false;
        cameraSpline.ChangeRoot(customizeToMapSpline, 0.5f);
        cameraSpline.FollowSpline();
        StartCoroutine(OpenLevel(selectedLevel));
    }
    
    /// <summary>
    /// Sets InCampaign first, so that coming back from the level lands on the map. If a character
    /// is assigned, it plays the wheel spin with a 0.15 s offset. After a further 0.6 s the splash
    /// opens and fades in, and only then is a click to continue allowed.
    /// </summary>
    IEnumerator OpenLevel(IcarusLevel lvl) {
        Menu.InCampaign = true;
        selectedLevel = lvl;
        levelSelect.Close();
        if (character) {
            character.CrossFadeAnimation("wheelspin");
            yield return new WaitForSeconds(0.15f);
            StartCoroutine(wheel.Spin());
        }
        yield return new WaitForSeconds(0.6f);
        levelSplash.Open();
        yield return StartCoroutine(FadeInSplash());
        allowContinue = true;
    }

    /// <summary>
    /// Does nothing unless the splash is open and the scene has finished streaming. Otherwise it
    /// fades the splash out before loading.
    /// </summary>
    IEnumerator LoadLevel(IcarusLevel lvl) {
        if (levelSplash.IsOpen && Application.CanStreamedLevelBeLoaded(lvl.sceneName)) {
            yield return StartCoroutine(FadeOutSplash());
            Application.LoadLevel(lvl.sceneName);
        }
    }

    /// <summary>
    /// The black layer fades in over about 0.67 s, then the image over about the same time. The
    /// loops overshoot 1, so both values are clamped afterwards.
    /// </summary>
    IEnumerator FadeInSplash() {
        splashBlack = 0;
        splashImage = 0;
        while (splashBlack <= 1f) {
            splashBlack += Time.deltaTime * 1.5f;
            yield return 0;
        }
        splashBlack = 1f;
        while(splashImage <= 1f) {
            splashImage += Time.deltaTime * 1.5f;
            yield return 0;
        }
        splashBlack = 1f;
        splashImage = 1f;
    }

    /// <summary>
    /// Fades the image out over about 0.5 s and clamps it at 0. The black layer stays fully opaque
    /// behind it.
    /// </summary>
    IEnumerator FadeOutSplash() {
        splashImage = 1f;
        splashBlack = 1f;
        while (splashImage >= 0f) {
            splashImage -= Time.deltaTime * 2f;
            yield return 0;
        }
        splashImage = 0f;
    }

    float splashBlack, splashImage;
    /// <summary>
    /// The splash texture is drawn stretched over the whole screen, tinted black at splashBlack
    /// alpha, then at its native 840x480 in the centre at splashImage alpha. Below it is either a
    /// download percentage or, once the level can load and continuing is allowed, a prompt backed
    /// by a transparent full-screen button.
    /// </summary>
    void LevelSplashWindow(int id) {
        if (selectedLevel != null) {
            if (selectedLevel.splashScreen != null) {
                GUI.color = new Color(0,0,0,splashBlack);
                Rect splashRect = new Rect(
                    0, 0, Screen.width, Screen.height
                );
                GUI.DrawTexture(splashRect, selectedLevel.splashScreen);
                GUI.color = new Color(1,1,1,splashImage);
                Rect splashRect2 = new Rect(
                    Screen.width * 0.5f - 420, Screen.height * 0.5f - 240, 840, 480
                );
                GUI.DrawTexture(splashRect2, selectedLevel.splashScreen);
                GUI.color = Color.white;
            }
    
            Rect area = new Rect(
                Screen.width * 0.5f - 420, Screen.height * 0.5f - 240, 840, 480
            );
            GUILayout.BeginArea(area);
            float streamProgress = Application.GetStreamProgressForLevel(selectedLevel.sceneName);
            GUILayout.Space(5);
            GUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            if (streamProgress < 1) {
                // The percentage is truncated, not rounded: a progress of 0.456 shows 45.
                GUILayout.Label(Strings.downloading + selectedLevel.levelName + "': " + ((int)(streamProgress * 100)) + "%");
            } else if ( Application.CanStreamedLevelBeLoaded(selectedLevel.sceneName) && allowContinue ) {
                GUILayout.Label(Strings.clickToContinue, "SplashContinue");
                Rect box = new Rect( 0, 0, Screen.width, Screen.height );
                if (GUI.Button(box, "", "label")) {
                    MenuSounds.Instance.PlaySmallClick();
                    allowContinue = false;
                    StartCoroutine(LoadLevel(selectedLevel));
                }
            }
            GUILayout.Space(15);
            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
    }

    /// <summary>
    /// On a resolution change, all four windows and the sprite positions are updated.
    /// multiplayerTextEnabled records the last state applied, so FadeAlpha runs only when
    /// multiplayer availability changes, using nearly the same conditions as AllowMultiplayer.
    /// </summary>
    public void Update() {
        if (Screen.width != levelSplash.windowRect.width ||
            Screen.height != levelSplash.windowRect.height) {
            levelSplash.windowRect.width = Screen.width;
            levelSplash.windowRect.height = Screen.height;
            levelSelect.windowRect.width = Screen.width;
            levelSelect.windowRect.height = Screen.height;
            main.windowRect.width = Screen.width;
            main.windowRect.height = Screen.height;
            credits.windowRect.width = Screen.width;
            credits.windowRect.height = Screen.height;
            
            FixSprites();
        }
        if (!loading && !MuseConfig.Offline && upToDate) {
            if (!multiplayerTextEnabled) {
                multiplayerTextEnabled = true;
                multiplayerText.FadeAlpha(1f, 0f);
            }
        }
        else {
            if (multiplayerTextEnabled) {
                multiplayerTextEnabled = false;
                multiplayerText.FadeAlpha(0.5f, 0f);
            }
        }
    }

    private UIMutableText campaignText;
    private UIMutableText multiplayerText;
    private bool multiplayerTextEnabled = true;
    private UIMutableText intoTheBreachText;
    private UIMutableText quitText;
    private UIMutableText optionsText;
    private UIMutableText creditsText;
    private UIMutableText purchaseFullText;
    private UISprite      bottomBox;
    private UISprite      breachLock;
    /// <summary>
    /// Tooltip captured on the last map repaint: a level scene name, a set id, or empty when
    /// nothing is hovered.
    /// </summary>
    private string        hover = "";
    /// <summary>
    /// Level whose scene name matched hover on the last repaint, or null.
    /// </summary>
    private IcarusLevel   hovered;
    private GUIStyle styleTitleBox;
    private GUIStyle styleTitleLogo;
    private GUIStyle styleSinglePlayer;
    private GUIStyle styleMultiPlayer;
    private GUIStyle styleBreachLock;
    private GUIStyle styleBottomBox;
    private GUIStyle styleExit;
    private GUIStyle styleOptions;
    private GUIStyle styleBuyNow;
    private GUIStyle styleCredits;
    private GUIStyle styleNotTheFuture;
    private GUIStyle styleBuildNumber;
}
