/*
 * Runs the multiplayer lobby screen with Unity's immediate-mode GUI. It draws a games list, the
 * current lobby, a shared create/details form, a link box, an invite box and a "join next" button,
 * and it drives a MuseMultiplayerClient found in the scene. Lobby enter, exit and reject events
 * from that client start coroutines that slide windows on and off screen. A shared animating flag
 * makes each coroutine wait until the previous slide finishes, and viewDetails decides whether the
 * details form opens or closes. Level images are rebuilt after the lobby or map changes, and
 * changes in the details form are sent to the client as soon as they are made.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MuseBase;
using MuseBase.Multiplayer;
using MuseBase.Multiplayer.Unity;

public class NewLobbyScreen : MonoBehaviour {

	public static string LogMessage = "";

	/// <summary>
	/// Signature of gameDetailsCallback, which DrawDetailsBlock calls with the current lobby
	/// between the Game Mode and Map Selection sections so extra fields can be added to the form.
	/// </summary>
	public delegate void GameDetailsDelegate(MuseLobby game);

	/// <summary>
	/// Top offset shared by the list, details and join-next windows, the slide targets and the
	/// lobby title triangle.
	/// </summary>
	private const int WindowsStartY = 30;

	public GUISkin skin;
	
	/// <summary>
	/// Rects and styles are set in the constructor and draw functions in Awake. gameLobby starts at
	/// y 1000, far below the visible area, until OpenLobby places it.
	/// </summary>
	MuseWindow gameLink, gameInvite, gameList, gameLobby, gameDetails, joinNext;
	
	/// <summary>
	/// Cached in Awake. Most methods use it without a null check, so a client component must be in
	/// the scene when Awake runs.
	/// </summary>
	MuseMultiplayerClient mgr;

	/// <summary>
	/// Holds one entry per available level, indexed by level number, so a lobby's level indexes it
	/// directly. BuildLevelGuiContents picks each entry's image.
	/// </summary>
	GUIContent[] levelContent;

	/// <summary>
	/// theWidth and theHeight hold the last screen size, so a resize is spotted in Update. fade
	/// rises from 0 to 1 over half a second after timeSinceFade is reset; for example, 0.25 s gives
	/// 0.5.
	/// </summary>
	private float theWidth, theHeight, timeSinceFade, fade;

	/// <summary>
	/// Set by LevelLoading; while true, the match block shows only loadingText.
	/// </summary>
	private bool loading = false;

	private string loadingText = "loading...";

	public Color guiColor = Color.white, disabledColor = Color.gray;

	/// <summary>
	/// OnGUI draws nothing while this is false. Awake also sets it when the client is already in a
	/// lobby.
	/// </summary>
	public bool open = false;

	public Texture overlay;

	public bool alwaysReady = true;
	
	public string gameName = "", gameUrlName = "";

	// Quick game properties
	public float quickGameStart = 10;

	public int playerBlockWidth, totalWidth;

	/// <summary>
	/// animating is true while a slide coroutine runs; other slide coroutines wait on it and the
	/// window functions disable their controls. viewDetails must be true for OpenDetails to act and
	/// false for CloseDetails to act.
	/// </summary>
	private bool animating, viewDetails;

	public GameDetailsDelegate gameDetailsCallback;

	/// <summary>
	/// Holds the create/details, link and invite windows, which are drawn and closed as one.
	/// </summary>
	private MuseWindowGroup gameDetailWindows = new MuseWindowGroup();

	/// <summary>
	/// Dropdown state for the title-block map picker. Its selected index mirrors the lobby's level
	/// and is reverted when a disabled level is picked.
	/// </summary>
	private DropDownData mapSelData;

	/// <summary>
	/// Builds every window with a fixed rect and style name. The draw functions are attached later,
	/// in Awake.
	/// </summary>
	public NewLobbyScreen() {
		gameLink = new MuseWindow(new Rect(430, 410, 340, 64), "GreenArrowBox");
		gameInvite = new MuseWindow(new Rect(430, 150, 340, 250), "InviteBox");
		gameList = new MuseWindow(new Rect(10, WindowsStartY, 300, 440), "gamelistbox");
		gameLobby = new MuseWindow(new Rect(320, 1000, 430, 400), "gameInfoBox");
		gameDetails = new MuseWindow(new Rect(10, WindowsStartY, 400, 450), "CreateBox");
		joinNext = new MuseWindow(new Rect(350, WindowsStartY - 5, 410, 130), "label");
	}

	/// <summary>
	/// Fills the lobby loading bar, where 100 is full. It adds a base of 20 and 5 per filled slot.
	/// A quick game then adds 5 per second elapsed on the start timer plus 10 × stream progress;
	/// any other game adds 60 × stream progress. For example, 4 players per game with 1 open slot
	/// gives 35; at half streamed, a non-quick game reaches 65, which draws 208 of 320 px.
	/// </summary>
	public int LobbyProgress {
		get {
			if(mgr != null && mgr.Lobby != null) {
				int x = 0;
				x += 20;
				x += 5 * (mgr.playersPerGame - mgr.Lobby.openSlots);

				if(mgr.Lobby.isQuick) {
					// The elapsed-time term is added only while the remaining time is above -1.
					// For example, a 10 s start time with 6 s remaining adds 20.
					if(mgr.StartTimerRemaining > -1) {
						x += (int)((mgr.quickGameStartTime - mgr.StartTimerRemaining) * 5f);
					}

					x += (int)(Application.GetStreamProgressForLevel(mgr.availableLevels[mgr.Lobby.level].sceneName) * 10f);
				}
				else {
					x += (int)(Application.GetStreamProgressForLevel(mgr.availableLevels[mgr.Lobby.level].sceneName) * 60f);
				}

				return x;
			}
			else {
				return 0;
			}
		}
	}

	/// <summary>
	/// The client lookup comes first because level contents, window state and event hooks all use
	/// it.
	/// </summary>
	void Awake() {
		timeSinceFade = 0;

		// Cache a reference to the multiplayer manager
		mgr = (MuseMultiplayerClient)GameObject.FindObjectOfType(typeof(MuseMultiplayerClient));

		// Check for status from previous screen
		open = open || mgr.IsInLobby;

		BuildLevelGuiContents();

		// Build and setup game windows
		gameList.Function = GameListWindow;
		gameLobby.Function = GameLobbyWindow;
		// The lobby, link, invite and join-next windows are given Back layering; the list and
		// details windows keep their default.
		gameLobby.layering = MuseWindow.Depth.Back;

		gameDetails.Function = CreateGameWindow;

		gameLink.Function = LinkWindow;
		gameLink.layering = MuseWindow.Depth.Back;

		gameInvite.Function = InviteWindow;
		gameInvite.layering = MuseWindow.Depth.Back;
		
		joinNext.Function = JoinNextWindow;
		joinNext.layering = MuseWindow.Depth.Back;
		
		// Grouping lets OnGUI draw, and Awake close, the details form together with its link and
		// invite panels.
		gameDetailWindows.Add(gameDetails);
		gameDetailWindows.Add(gameLink);
		gameDetailWindows.Add(gameInvite);

		// Set initial open/close state.
		gameList.Open();
		joinNext.Open();

		gameLink.Close();
		gameInvite.Close();
		gameLobby.Close();

		gameDetailWindows.Close();

		// Each handler first checks (bool)this, which is false once the Unity object is destroyed,
		// so events that arrive afterwards do nothing.
		mgr.onLobbyExit += OnLobbyExit;
		mgr.onLobbyEnter += OnLobbyEnter;
		mgr.onPlayerRejected += OnPlayerRejected;

		// The dropdown takes its own window id from MuseWinSettings, starting at index 0 and
		// closed.
		mapSelData = new DropDownData(MuseWinSettings.NextWinId, 0, false);
	}

	/// <summary>
	/// Rebuilds the level images because a lobby may exist by now. It replays OnLobbyEnter so an
	/// existing lobby slides in.
	/// </summary>
	public void Start() {
		BuildLevelGuiContents();
		if(mgr != null && mgr.Lobby != null)
			OnLobbyEnter(mgr.Lobby);
		// A game link's code joins its lobby, once.
		long invited;
		// The code is cleared before JoinLobby is called, so a later Start cannot reuse it.
		if(mgr != null && long.TryParse(InviteCodeHandler.inviteCode, out invited)) {
			InviteCodeHandler.inviteCode = "";
			mgr.JoinLobby(invited);
		}
	}

	/// <summary>
	/// Called to take actions to transtition to the lobby.
	/// </summary>
	protected virtual void OnLobbyEnter(MuseLobby arg) {
		if((bool)this) {
			if(arg != null)
				Debug.Log("Joined " + arg.uniqueKey);

			// Only a positive key sends the hosting page to GameUrl through
			// Application.ExternalEval; for example, key 42 gives BasePath + gameUrlName + "#42".
			if(arg != null && arg.uniqueKey > 0) {
				Application.ExternalEval("window.location='" + GameUrl(arg) + "'");
			}
			// Started even for a null lobby; OpenLobby does nothing unless the client is in a
			// lobby and the details form is not in view.
			StartCoroutine(OpenLobby());
		}
	}

	/// <summary>
	/// Called to take actions to transtition to the lobby list.
	/// </summary>
	protected virtual void OnLobbyExit(MuseLobby arg) {
		if((bool)this) {
			StartCoroutine(CloseLobby());
		}
	}

	/// <summary>
	/// Called when the player is rejected from a MuseGame
	/// </summary>
	protected virtual void OnPlayerRejected(MusePlayer arg, MusePlayer.KickReason kickedFor) {
		// Reacts only when the rejected player is the local one. Reasons other than the three
		// listed keep the generic message.
		if((bool)this && arg == mgr.Player) {
			string msg = "Sorry, unexpected disconnect.";
			if(mgr != null) {
				switch(kickedFor) {
				case MusePlayer.KickReason.PLAYER_KICK:
					msg = "The lobby owner has ejected you.";
					break;
				case MusePlayer.KickReason.GAME_FULL:
					msg = "Can't join game: no space left.";
					break;
				case MusePlayer.KickReason.SERVER_DC:
					msg = "Failed to connect to the game.";
					break;
				}
			}
			// The alert's result is not used; OnKickAlert ignores it.
			ModalConfirmation.Alert(msg, "Continue", OnKickAlert);
		}
	}
	private void OnKickAlert(bool confirmed) {}

	/// <summary>
	/// Draws the games list
    /// </summary>
    private void GameListWindow(int id) {
		// Disables the list while any slide runs, so no join or create starts mid-animation.
		GUI.enabled = !animating;
		DrawGamesBlock();
    }

	/// <summary>
	/// Draws the game details form
	/// </summary>
	/// <param name="id">Identifier.</param>
	private void GameDetailsWindow(int id) {
		GUI.enabled = !animating;
		
		GUILayout.BeginHorizontal();
		{
			GUILayout.Label("Game Details", "gamelisttitle");
			GUILayout.FlexibleSpace();
			// Closes the details only, as Apply Changes does; the player stays in the game.
			if(GUILayout.Button("cancel ", "glCloseIcon")) {
				MenuSounds.Instance.PlaySmallClick();
				viewDetails = false;
                StartCoroutine(CloseDetails(gameDetails));
            }
		}
        GUILayout.EndHorizontal();

        DrawDetailsBlock();

		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		// No state is sent here; the private flag and map were pushed when they changed.
		if(GUILayout.Button("Apply Changes", "CreateFinal")) {
			if(MenuSounds.Instance)
				MenuSounds.Instance.PlaySmallClick();
			viewDetails = false;
			StartCoroutine(CloseDetails(gameDetails));
		}
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Draws the create game form
	/// </summary>
	/// <param name="id">Identifier.</param>
	private void CreateGameWindow(int id) {
		GUI.enabled = !animating;
		
		GUILayout.BeginHorizontal();
		{
			GUILayout.Label("Create Game", "CreateTitle");
			GUILayout.FlexibleSpace();
			if(GUILayout.Button("cancel ", "glCloseIcon")) {
				MenuSounds.Instance.PlaySmallClick();
				mgr.LeaveLobby();
				viewDetails = false;
                StartCoroutine(CloseDetails(gameDetails));
            }
		}
        GUILayout.EndHorizontal();

        DrawDetailsBlock();

		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		if(GUILayout.Button("Create Game", "CreateFinal")) {
			if(MenuSounds.Instance)
			MenuSounds.Instance.PlaySmallClick();
			viewDetails = false;
			mgr.Lobby.inGame = false;
			mgr.UpdateLobbyState();
			StartCoroutine(CloseDetails(gameDetails));
		}
		GUILayout.EndHorizontal();
	}

	private void GameLobbyWindow(int id) {
		// Lobby controls are disabled while a slide runs, while disconnected, or while a join is
		// in progress.
		GUI.enabled = !animating && mgr.IsConnected && !mgr.TryingToJoin;
		
		// Display the lobby
		if(mgr.Lobby != null) {
			DrawTitleBlock();
			DrawPlayerBlock();
			DrawMatchBlock();
		}
	}

	/// <summary>
	/// Draws the Game Link screen
	/// </summary>
	/// <param name="windowID">Window I.</param>
	private void LinkWindow(int windowID) {
		
		GUILayout.Label("Link to this game lobby", "GATitle");
		// The return value is dropped, so the field shows the current URL each frame and any typed
		// edit is lost.
		GUILayout.TextField(GameUrl(mgr.Lobby), "GATextBar");
		
	}

	/// <summary>
	/// Draws the Invite Friends window
	/// </summary>
	/// <param name="windowID">Window I.</param>
	private void InviteWindow(int windowID) {
		// Email
		GUILayout.Label("Would you like to invite some friends?", "InviteTitle");
		// The text is a literal on each frame and the result is discarded, so these areas keep no
		// typed input.
		GUILayout.TextArea("enter emails separated by commas", GUILayout.MinHeight(75));

		// Message
		GUILayout.Label("Your Message");
		GUILayout.TextArea("Boy, I sure love " + gameName + ", and I'm sure you will, too!  Come join me!", GUILayout.MinHeight(100));
		
		GUILayout.FlexibleSpace();

		// Invite Button
		GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
		if(GUILayout.Button("Invite to this Game")) {
			MenuSounds.Instance.PlaySmallClick();
			Debug.LogError("Not yet implemented");
		}
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Draws the join next game window
	/// </summary>
	/// <param name="windowID">Window I.</param>
	private void JoinNextWindow(int id) {

		// Uses the same disable rule as the lobby window, so the big button cannot fire during a
		// join.
		GUI.enabled = !animating && mgr.IsConnected && !mgr.TryingToJoin;
		
		GUILayout.BeginVertical();

		// Check for a lobby we can join
		MuseLobby[] lobbies = mgr.GetLobbies();

		MuseLobby joinTarget = null;

		// The loop does not break, so joinTarget ends as the last joinable lobby in the order
		// GetLobbies returns.
		foreach(MuseLobby lobby in lobbies) {
			if(mgr.CanJoin(lobby)) {
				joinTarget = lobby;
			}
		}

		if(GUILayout.Button("", "JoinGiantBox")) {
			
			MenuSounds.Instance.PlaySmallClick();

			// Join lobby or create quickgame
			if(joinTarget != null) {
				mgr.JoinLobby(joinTarget);
			}
			else {
				// With nothing joinable, a new quick lobby is created instead, so the button
				// always puts the player somewhere.
				JoinPhonyQuickGame();
			}

		}

		GUILayout.Label("PLAY NOW!", "JoinGiantText");
		GUILayout.Label("JOIN NEXT AVAILABLE GAME", "JoinSmallText");
	
		GUILayout.EndVertical();

	}

	void Update() {
		timeSinceFade += Time.deltaTime;

		// For example, 0.3 s after a reset gives fade 0.6; from 0.5 s on it stays at 1.
		fade = Mathf.Clamp01(timeSinceFade * 2);

		if(theWidth != Screen.width || theHeight != Screen.height) {
			FixResolution();
		}

		// A non-host's dropdown follows the host's map choice; the host's own selection is left
		// alone.
		if(mgr.IsInLobby && !mgr.IsGameHost && mgr.Lobby.level != mapSelData.selected) {
			mapSelData.selected = mgr.Lobby.level;
		}
	}

	/// <summary>
	/// Stores the new size so Update stops calling this, then repositions only the list, lobby and
	/// details windows.
	/// </summary>
	private void FixResolution() {
		theWidth = Screen.width;
		theHeight = Screen.height;

		gameList.UpdatePosition();
		gameLobby.UpdatePosition();
		gameDetails.UpdatePosition();
	}		

	/// <summary>
	/// Entries use the bright image or the "off" image. Since &amp;&amp; binds tighter than ||, the
	/// test reads (no lobby and i is 0) or (lobby's level is i) or (not host). A non-host gets
	/// every image bright. A host in a lobby on level 2 of 4 gets only index 2 bright. The tooltip
	/// is the level name.
	/// </summary>
	private void BuildLevelGuiContents() {
		levelContent = new GUIContent[mgr.availableLevels.Length];
		for(int i = 0; i < levelContent.Length; i++) {
			MuseLevel level = mgr.availableLevels[i];
			if(
				(mgr.Lobby == null && i == 0) ||
					(mgr.Lobby != null && mgr.Lobby.level == i || !mgr.IsGameHost)
				)
				levelContent[i] = new GUIContent(level.levelName, level.levelImage, level.levelName);
			else
				levelContent[i] = new GUIContent(level.levelName, level.levelImageOff, level.levelName);
		}
	}

	void OnGUI() {
		if(open) {
			GUI.skin = skin;
			
			GUI.contentColor = guiColor;

			// The style is copied from the current skin each frame, and the button is sized to its
			// text at the top-left corner.
			GUIStyle backButtonStyle = new GUIStyle("MenuBack");
			GUIContent backContent = new GUIContent("Back to Main Menu");
			Vector2 contentSize = backButtonStyle.CalcSize(backContent);
			Rect buttonRect = new Rect(2, 2, contentSize.x, contentSize.y);
			
			if(GUI.Button(buttonRect, backContent, backButtonStyle)) {
				// Leaves multiplayer before loading the "menu" scene, so the client is not left in
				// a lobby.
				mgr.ExitMultiplayer();
				Application.LoadLevel("menu");
			}
			
			// draw the 'gamelobby'
			gameLobby.Draw();

			gameList.Draw();

			gameDetailWindows.Draw();

			joinNext.Draw();
		}
	}

	/// <summary>
	/// Loops over every slot but draws a row only for players who exist. Each pass sets
	/// contentColor to guiColor × fade, so content fades in after timeSinceFade is reset. The
	/// invite strip appears only while slots are open.
	/// </summary>
	public virtual void DrawPlayerBlock() {
		GUILayout.BeginVertical();
		
		MusePlayer[] players = mgr.GetLobbyPlayers();

		for(int i = 0; i < mgr.playersPerGame; i++) {
			if(i < players.Length) {
				MusePlayer player = players[i];
				DrawPlayer(player);
			}

			GUI.contentColor = guiColor * fade;
		}

		if(mgr.Lobby != null && mgr.Lobby.openSlots > 0) {

			GUILayout.BeginHorizontal("giInviteBox", GUILayout.Height(42));

			GUILayout.Label("" + mgr.Lobby.openSlots, "giSpotsLeft");
			GUILayout.Label(" SPOTS LEFT", "giInviteInfo");

			GUILayout.FlexibleSpace();

			GUILayout.Label("GAME LINK", "giInviteInfo");
			GUILayout.TextField(GameUrl(mgr.Lobby), "giURLBox");

			GUILayout.EndHorizontal();
			
		}

		GUILayout.EndVertical();
		
	}

	/// <summary>
	/// For example, a lobby key of 7 gives BasePath + gameUrlName + "#7"; a null lobby gives the
	/// bare path.
	/// </summary>
	public string GameUrl(MuseLobby game) {
		string gameUrl = MuseGames.BasePath + "" +  gameUrlName;
		if(game != null)
			return gameUrl + "#" + game.uniqueKey;
		return gameUrl;
	}

	/// <summary>
	/// Called to animate opening of Lobby
	/// </summary>
	public virtual IEnumerator OpenLobby() {
		while(animating) {
			yield return 0;
		}

		animating = true;
		if(mgr.IsInLobby && !viewDetails) {
			// Syncs the dropdown to the lobby's level before the lobby window appears.
			mapSelData.selected = mgr.Lobby.level;

			// Join animation
			yield return StartCoroutine(joinNext.SlideTo(new Vector2(10, 35), 1500));
			joinNext.Close();
			if(gameLobby.IsOpen)
				yield return StartCoroutine(gameLobby.SlideTo(new Vector2(-gameLobby.windowRect.width, 10), 1500));
			else {
				gameLobby.windowRect.x = -gameLobby.windowRect.width;
				gameLobby.windowRect.y = 10;
				gameLobby.Open();
			}
			yield return StartCoroutine(gameLobby.SlideTo(new Vector2(320, 30), 1500));
		}

		animating = false;
	}

	/// <summary>
	/// Called to animate closing of Lobby
	/// </summary>
	public virtual IEnumerator CloseLobby() {
		while(animating) {
			yield return 0; 
		}

		animating = true;
		if(!mgr.IsInLobby) {

			// Is the window open already (return from failed join)?
			if(gameLobby.IsOpen) {
				yield return StartCoroutine(gameLobby.SlideTo(new Vector2(-gameLobby.windowRect.width, WindowsStartY), 1500));
			
				gameLobby.Close();
			}

			joinNext.Open();
			yield return StartCoroutine(joinNext.SlideTo(new Vector2(gameList.windowRect.width + 50, 35), 1500));
		}

		animating = false;
	}

	/// <summary>
	/// Places the form, link and invite windows below the screen and slides them up to the y values
	/// from the constructor. At the same moment the list and lobby slide above the screen. Only the
	/// invite slide is awaited; the others run in parallel at the same speed, and the list and
	/// lobby are closed afterwards.
	/// </summary>
	public virtual IEnumerator OpenDetails(MuseWindow details) {
		while(animating) {
			yield return 0; 
		}
		
		animating = true;
		if(viewDetails) {
				
			// Open animation
			if(joinNext.IsOpen) {
				yield return StartCoroutine(joinNext.SlideTo(new Vector2(10, 35), 1500));
				joinNext.Close();
			}
				
			details.windowRect.y = Screen.height + 20;
			details.Open();
				
			gameLink.windowRect.y = Screen.height + 410;
			gameLink.Open();
			
			gameInvite.windowRect.y = Screen.height + 150;
			
			StartCoroutine(gameList.SlideTo(new Vector2(10, -gameList.windowRect.height), 1500));
			StartCoroutine(gameLobby.SlideTo(new Vector2(320, -gameLobby.windowRect.height), 1500));
			StartCoroutine(details.SlideTo(new Vector2(10, 30), 1500));
			StartCoroutine(gameLink.SlideTo(new Vector2(gameLink.windowRect.x, 410), 1500));
			yield return StartCoroutine(gameInvite.SlideTo(new Vector2(gameInvite.windowRect.x, 150), 1500));

			gameList.Close();
			gameLobby.Close();
		}
		
		animating = false;
	}
	
	/// <summary>
	/// Mirrors OpenDetails. The list and lobby start above the screen and slide down. The lobby
	/// window opens only when in a lobby; otherwise join-next returns to (320, 35). After the
	/// form's slide off the bottom is awaited, the form, link and invite windows close.
	/// </summary>
	public virtual IEnumerator CloseDetails(MuseWindow details) {
		while(animating) {
			yield return 0; 
		}
		
		animating = true;
		if(!viewDetails) {
			// Start sliding in the games list.
			gameList.windowRect.y = -gameList.windowRect.height;
			gameLobby.windowRect.y = -gameLobby.windowRect.height;
			gameList.Open();

			if(mgr.IsInLobby)
				gameLobby.Open();
			else {
				joinNext.Open();
				StartCoroutine(joinNext.SlideTo(new Vector2(320, 35), 1500));
			}
				
			StartCoroutine(gameList.SlideTo(new Vector2(10, 30), 1500));
			StartCoroutine(gameLobby.SlideTo(new Vector2(320, 30), 1500));
			
			StartCoroutine(gameLink.SlideTo(new Vector2(gameLink.windowRect.x, Screen.height + 75), 1500));
			StartCoroutine(gameInvite.SlideTo(new Vector2(gameInvite.windowRect.x, Screen.height + 150), 1500));

			yield return StartCoroutine(details.SlideTo(new Vector2(10, Screen.height + 20), 1500));
				
			gameLink.Close();
			gameInvite.Close();
				
			details.Close();
		}
		
		animating = false;
	}

	/// <summary>
	/// Draws only lobbies the player can join, or the current one. The row style ranks selected
	/// over private over quick over normal, and the type label ranks private over quick over
	/// public. levelContent[game.level] needs the lobby's level to be a valid index.
	/// </summary>
	public virtual void DrawListGame(MuseLobby game) {
		if(mgr.CanJoin(game) || game == mgr.Lobby) {

			if(game == mgr.Lobby) {
				GUILayout.BeginVertical("gamelistselected", GUILayout.Height(64), GUILayout.ExpandHeight(false));
			}
			else if(game.isPrivate) {
				GUILayout.BeginVertical("gamelistprivate", GUILayout.Height(64), GUILayout.ExpandHeight(false));
			}
			else if(game.isQuick) {
				GUILayout.BeginVertical("gamelistquick", GUILayout.Height(64), GUILayout.ExpandHeight(false));
			}
			else {
				GUILayout.BeginVertical("gamelistnormal", GUILayout.Height(64), GUILayout.ExpandHeight(false));
			}

			GUILayout.BeginHorizontal();
			
			GUILayout.Label(game.lobbyName, "glGameTitle", GUILayout.ExpandWidth(false));

			string typeName = "PUBLIC";
			if(game.isPrivate) {
				typeName = "PRIVATE";
			}
			else if(game.isQuick) {
				typeName = "QUICK";
			}

			GUILayout.FlexibleSpace();
			
			if(game == mgr.Lobby) {
				// The tint is set only for the type label and reset to white right after, so later
				// labels are not tinted.
				Color gameTypeSelectedColor = new Color(104.0f/256.0f, 136.0f/256.0f, 128.0f/256.0f, 1.0f);
				GUI.color = gameTypeSelectedColor;
			}
			else if(game.isPrivate) {
				Color gameTypeColor = new Color(166.0f/256.0f, 155.0f/256.0f, 143.0f/256.0f, 1.0f);
				GUI.color = gameTypeColor;
			} else {
				Color gameTypeColor = new Color(148.0f/256.0f, 148.0f/256.0f, 148.0f/256.0f, 1.0f);
				GUI.color = gameTypeColor;
			}
			GUILayout.BeginVertical();
			GUILayout.Label(typeName + " GAME", "glGameTypeSelected");
			GUI.color = Color.white;

			// Map Name
			GUILayout.Label("Map: " + levelContent[game.level].text, "glMapName");
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();

			GUILayout.FlexibleSpace();
			GUILayout.BeginHorizontal();

			GUILayout.BeginVertical();
			GUILayout.FlexibleSpace();
			GUILayout.BeginHorizontal();
			GUILayout.Label("" + game.openSlots, "GLSpotsNumber");
			GUILayout.Label(" spots open!", "GLSpotsText");
			GUILayout.EndHorizontal();
			GUILayout.EndVertical();
			
			GUILayout.FlexibleSpace();
			GUILayout.BeginVertical();
			GUILayout.FlexibleSpace();
			if(game == mgr.Lobby) {
				GUILayout.Label("SELECTED", "glSelected");
			}
			else if(GUILayout.Button("JOIN", "GLCornerBox", GUILayout.ExpandWidth(false))) {
				
				if(MenuSounds.Instance)
					MenuSounds.Instance.PlaySmallClick();
				
				// After joining, level images are rebuilt for the new lobby and the fade restarts
				// so its player rows fade in.
				mgr.JoinLobby(game);
				
				BuildLevelGuiContents();
				timeSinceFade = 0;
			}
			GUILayout.EndVertical();
			
			GUILayout.EndHorizontal();
			
			GUILayout.EndVertical();
		}
	}

	/// <summary>
	/// A placeholder row used when no open quick games exist. It shows the full player count as
	/// open spots, and its JOIN creates a quick lobby.
	/// </summary>
	public virtual void DrawPhonyQuickGame() {
		GUILayout.BeginVertical("gamelistquick", GUILayout.MinHeight(65));
			GUILayout.BeginHorizontal();
			GUILayout.Label("Quick Game", "glGameTitle", GUILayout.ExpandWidth(false));
			
			GUILayout.FlexibleSpace();
			
			Color gameTypeColor = new Color(148.0f/256.0f, 148.0f/256.0f, 148.0f/256.0f, 1.0f);
			GUI.color = gameTypeColor;
			GUILayout.Label("QUICK GAME", "glGameTypeSelected");
			
			GUI.color = Color.white;
			
			GUILayout.EndHorizontal();
			
			GUILayout.FlexibleSpace();

			GUILayout.BeginHorizontal();
				GUILayout.BeginVertical();
				GUILayout.FlexibleSpace();
				GUILayout.BeginHorizontal();
				GUILayout.Label("" + mgr.playersPerGame, "GLSpotsNumber");
				GUILayout.Label(" spots open!", "GLSpotsText");
				GUILayout.EndHorizontal();
				GUILayout.EndVertical();
				
				GUILayout.FlexibleSpace();
				GUILayout.BeginVertical();
				GUILayout.FlexibleSpace();
				if(GUILayout.Button("JOIN", "GLCornerBox", GUILayout.ExpandWidth(false))) {
					
					MenuSounds.Instance.PlaySmallClick();

					JoinPhonyQuickGame();
					
				}
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			
		GUILayout.EndVertical();
	}

	/// <summary>
	/// mgr.Lobby is used right after CreateLobby, so CreateLobby must set it before returning. The
	/// lobby is marked not in game and sent, then images and fade are reset.
	/// </summary>
	private void JoinPhonyQuickGame() {
		mgr.CreateLobby(true);
		mgr.Lobby.inGame = false;
		mgr.UpdateLobbyState();
		BuildLevelGuiContents();
		timeSinceFade = 0;
	}

	/// <summary>
	/// Kept as fields so scroll positions persist between frames.
	/// </summary>
	private Vector2 gameScroll = Vector2.zero, levelScroll = Vector2.zero;

	/// <summary>
	/// Lists the current lobby first, then open quick games or the placeholder, then public games.
	/// The current lobby is skipped in the later lists so it appears once. Each other listed lobby
	/// has MarkRelevant called on it.
	/// </summary>
	public virtual void DrawGamesBlock() {
		GUILayout.BeginHorizontal();
		GUILayout.Label("AVAILABLE GAMES", "gamelisttitle");
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();

		// Display the game lists

		GUILayout.BeginVertical();
		{
			if(mgr.IsConnected && !mgr.TryingToJoin) {

				GUILayout.BeginVertical();

				gameScroll = GUILayout.BeginScrollView(gameScroll, GUILayout.ExpandHeight(true));

				if(mgr.IsInLobby) {
					DrawListGame(mgr.Lobby);
				}

				MuseLobby[] quicks = mgr.GetOpenQuickGames();
				if(quicks.Length == 0) {
					DrawPhonyQuickGame();
				}
				else {
					foreach(MuseLobby quickGame in quicks) {
						if(quickGame != mgr.Lobby) {
							quickGame.MarkRelevant();
							DrawListGame(quickGame);
						}
					}
				}

				MuseLobby[] others = mgr.GetPublicGames();

				foreach(MuseLobby lobby in others) {
					if(lobby != mgr.Lobby) {
						lobby.MarkRelevant();
						DrawListGame(lobby);
					}
				}

				GUILayout.Label("", "glBackground", GUILayout.ExpandHeight(true), GUILayout.ExpandWidth(true));

				GUILayout.EndVertical();

				GUILayout.EndScrollView();

				if(GUILayout.Button("CREATE A GAME", "glCreateGame", GUILayout.MaxWidth(gameList.windowRect.width - 10))) {
					if(MenuSounds.Instance)
						MenuSounds.Instance.PlaySmallClick();
					
					// viewDetails is set before OpenDetails starts, because OpenDetails acts only
					// when it is true.
					viewDetails = true;
					mgr.CreateLobby(false);

					// Picks the first enabled level; if none is enabled, the lobby keeps the level
					// CreateLobby gave it.
					for(int i = 0; i < mgr.availableLevels.Length; i++) {
						if(mgr.availableLevels[i].enabled) {
							mgr.Lobby.level = i;
							mapSelData.selected = i;
							break;
						}
					}

					BuildLevelGuiContents();

					timeSinceFade = 0;
					// The same window also serves the details view, so its draw function is
					// switched back to the create form here.
					gameDetails.Function = CreateGameWindow;
					StartCoroutine(OpenDetails(gameDetails));
				}

				GUILayout.Label("", "glCreateTriangle");
			}
			else {
				
				GUILayout.FlexibleSpace();
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				GUILayout.Label("connecting to Muse...", "bigText");
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
				GUILayout.FlexibleSpace();
				
			}
		}
		GUILayout.EndVertical();
	}	
		
	/// <summary>
	/// Player number 1 is labelled host. The local player gets a Leave button. Other rows get a
	/// kick button only when the local player hosts a non-quick lobby; the button is drawn only
	/// when that test passes.
	/// </summary>
	public virtual void DrawPlayer(MusePlayer p) {
	
		GUILayout.BeginHorizontal("giPlayerBox", GUILayout.Height(42));

		GUILayout.Label("" + p.playerNumber);
		GUILayout.Label(p.icon, "giPlayerIcon");

		GUILayout.Label(p.User.GetName(), "giPlayerName");

		if(p.UserId == mgr.Player.UserId) {

			Color youColor = new Color(146.0f/256.0f, 146.0f/256.0f, 146.0f/256.0f, 146.0f/256.0f);
			GUI.color = youColor;
			GUILayout.Label(" (YOU)", "giPlayerName");
			GUI.color = Color.white;
		}

		if(mgr.Lobby != null && p.playerNumber == 1) {
			Color hostColor = new Color(146.0f/256.0f, 146.0f/256.0f, 146.0f/256.0f, 146.0f/256.0f);
			GUI.color = hostColor;
			GUILayout.Label(" (HOST)", "giPlayerName");
			GUI.color = Color.white;
		}
		
		GUILayout.FlexibleSpace();


		if(p.UserId == mgr.Player.UserId) {
			if(GUILayout.Button("Leave", "giLeaveKick", GUILayout.ExpandWidth(false))) {
				if(MenuSounds.Instance)
					MenuSounds.Instance.PlaySmallClick();
				mgr.LeaveLobby();
			}
		}
		else if(mgr.IsGameHost && !mgr.Lobby.isQuick && p.UserId != mgr.Player.UserId && GUILayout.Button("kick", "giLeaveKick", GUILayout.ExpandWidth(false))) {
			MenuSounds.Instance.PlaySmallClick();
			mgr.KickUser(p.UserId, MusePlayer.KickReason.PLAYER_KICK);
		}

		GUILayout.EndHorizontal();

	}

	/// <summary>
	/// Branches in priority order: the loading text, quick-game status with timer, the host's Start
	/// button, then the non-host status. The last branch is reached only by a non-host in a
	/// non-quick lobby.
	/// </summary>
	public virtual void DrawMatchBlock() {
		
		// Spacing at bottom
		GUILayout.Label("", "giBackground", GUILayout.ExpandHeight(true), GUILayout.ExpandWidth(true));

		GUILayout.BeginHorizontal();

		DrawMapSelector();

		if(mgr.IsInLobby) {
			if(loading) {
				GUILayout.Label(loadingText);
			}
			else if(mgr.Lobby.isQuick) {
				GUILayout.BeginVertical();

				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				GUILayout.Label("Game Status");
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();

				// The bar is 320 px wide, and the overlay is 3.2 × LobbyProgress, so a progress of
				// 100 fills it.
				GUILayout.Label("", "LoadingBar", GUILayout.Width(320));
				GUILayout.Label("", "OverLoadingBar", GUILayout.Width(3.2f * LobbyProgress));
				if(mgr.StartTimerRemaining > 0) {
					GUILayout.BeginHorizontal();
					GUILayout.FlexibleSpace();
					GUILayout.Label("starts in " + Mathf.FloorToInt(mgr.StartTimerRemaining) + " seconds", "StatusInfoText");
					GUILayout.EndHorizontal();
				}
				else {
					GUILayout.Label("Waiting for players");
				}

				GUILayout.EndVertical();
			}
			//
			// Start Button
			//
			else if(mgr.IsGameHost) {
				GUILayout.FlexibleSpace();

				// Start is enabled only when the client reports it is ready. GUI.enabled is reset
				// to true afterwards.
				GUI.enabled = mgr.ReadyToStart;
				if(GUILayout.Button("Start!", "StartButton")) {
					if(MenuSounds.Instance)
						MenuSounds.Instance.PlaySmallClick();
					
					mgr.StartGame();
					
					// Shows the animated "downloading level" text for the host after starting.
					StartCoroutine(LevelLoading());
				}
				GUI.enabled = true;
			}
			else if(mgr.IsInLobby) {
				GUILayout.BeginVertical();

				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				GUILayout.Label("Game Status");
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();

				GUILayout.Label("", "LoadingBar", GUILayout.Width(320));
				GUILayout.Label("", "OverLoadingBar", GUILayout.Width(3.2f * LobbyProgress));

				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				if(!mgr.GameStarted)
					GUILayout.Label("waiting for host to start...", "StatusInfoText");
				else
					GUILayout.Label(loadingText, "StatusInfoText");
				GUILayout.EndHorizontal();

				GUILayout.EndVertical();
			}
		}
		
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Cycles through four dot counts every 0.5 s, a full cycle taking 2 s. It checks loading after
	/// each wait so it can stop mid-cycle.
	/// </summary>
	private IEnumerator LevelLoading() {

		float loadTime = 0.5f;
		loading = true;
		
		while(loading) {
			loadingText = "downloading level";
			yield return new WaitForSeconds(loadTime);
			if(!loading) { break; }
			
			loadingText = "downloading level.";
			yield return new WaitForSeconds(loadTime);
			if(!loading) { break; }
			
			loadingText = "downloading level..";
			yield return new WaitForSeconds(loadTime);
			if(!loading) { break; }
			
			loadingText = "downloading level...";
			yield return new WaitForSeconds(loadTime);
		}
	}

	private void DrawOverlay() {
		if(Screen.width > overlay.width) {
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one * Screen.width / overlay.width);
		}
		Rect overlayRect = new Rect(0, 0, theWidth, theWidth);
		GUI.Box(overlayRect, overlay);
	}

	public virtual void DrawMapSelector() {
		if(levelContent.Length > 1 && mgr.IsInLobby) {
		}
	}

	/// <summary>
	/// Draws the lobby header, map name or picker, open spots and the details button. When leave is
	/// clicked, the open horizontal group is closed and drawing stops for this frame, keeping
	/// layout groups balanced.
	/// </summary>
	private void DrawTitleBlock() {
		if(mgr.IsInLobby && mgr.Lobby != null) {
			
			Rect blackTriangle = new Rect(0, WindowsStartY + 2, 8, 24);
			GUI.Label(blackTriangle, "", "giBlackTriangle");

			GUILayout.BeginHorizontal();
			GUILayout.Label("YOU ARE CURRENTLY PLAYING:", "giHeaderTitle", GUILayout.ExpandWidth(true));

			GUILayout.FlexibleSpace();

			if(GUILayout.Button("leave ", "glCloseIcon")) {
				if(MenuSounds.Instance)
					MenuSounds.Instance.PlaySmallClick();
				mgr.LeaveLobby();
				GUILayout.EndHorizontal();
				return;
			}
			GUILayout.EndHorizontal();
			
			GUILayout.BeginVertical("giTitleBar");
			
			// Match Title
			GUILayout.BeginHorizontal();

			// Game Name
			GUILayout.Label(mgr.Lobby.lobbyName, "giGameName", GUILayout.ExpandWidth(false));
			
			GUILayout.FlexibleSpace();

			string typeName = "PUBLIC";
			if(mgr.Lobby.isPrivate) {
				typeName = "PRIVATE";
			}
			else if(mgr.Lobby.isQuick) {
				typeName = "QUICK";
			}

			GUILayout.BeginVertical();
			Color gameTypeColor = new Color(104.0f/256.0f, 136.0f/256.0f, 128.0f/256.0f, 1.0f);
			GUI.color = gameTypeColor;
			GUILayout.Label(typeName + " GAME", "giGameType");
			GUI.color = Color.white;

			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();

			// Only the host of a non-quick lobby gets the dropdown. A pick is applied only if that
			// level is enabled, otherwise reverted. The change flag is then cleared so each pick
			// is handled once.
			if(mgr.IsGameHost && !mgr.Lobby.isQuick) {
				mapSelData = GUIExtension.DropDown(new Rect(500, 100, 260, 200), levelContent, mapSelData, "giMapName", "giMapDropDown", "giMapDropDown");

				if(mapSelData.changeSeleceted) {
					if(mgr.availableLevels[mapSelData.selected].enabled) {
						mgr.Lobby.level = mapSelData.selected;
						mgr.UpdateLobbyState();
						BuildLevelGuiContents();
					}
					else {
						mapSelData.selected = mgr.Lobby.level;
					}
					
					mapSelData.changeSeleceted = false;
				}
			}
			else {
				// Map Name
				GUILayout.Label("Map: " + levelContent[mgr.Lobby.level].text, "giMapName");
			}

			GUILayout.Label("", "DDArrow");

			GUILayout.EndHorizontal();

			GUILayout.EndVertical();


			GUILayout.EndHorizontal();

			GUILayout.BeginHorizontal();
			GUILayout.Label("" + mgr.Lobby.openSlots, "giSpotsNumber");
			GUILayout.Label(" spots left!", "giSpotsText");
			
			GUILayout.FlexibleSpace();
			// Non-hosts and quick games get "See", since they cannot change anything. Both open
			// the same window with the details function.
			string buttonString = (!mgr.IsGameHost || mgr.Lobby.isQuick) ? "See" : "Edit";
			if(GUILayout.Button(buttonString + " game details", "giDetails", GUILayout.ExpandWidth(false))) {
				MenuSounds.Instance.PlaySmallClick();

				viewDetails = true;
				gameDetails.Function = GameDetailsWindow;
				StartCoroutine(OpenDetails(gameDetails));
			}

			GUILayout.EndHorizontal();
			
			GUILayout.EndVertical();
		}
	}

	/// <summary>
	/// Shared by the create and details forms. The private flag and map choice are sent as soon as
	/// they change. A non-host sees the toggle, but only a host's change is written.
	/// </summary>
	public virtual void DrawDetailsBlock() {
		if(mgr.IsInLobby) {
		
			GUILayout.Label("Game Mode", "CreateSubHeading");
			GUILayout.BeginVertical("CreateBackground");
			
			if(mgr.Lobby.isQuick) {

				GUILayout.Label("Quick game");
				
				if(mgr.StartTimerRemaining > 0) {
					GUILayout.BeginHorizontal();
					GUILayout.FlexibleSpace();
					GUILayout.Label("starts in " + Mathf.FloorToInt(mgr.StartTimerRemaining) + " seconds");
					GUILayout.EndHorizontal();
				}
				else if(mgr.HasMinimumPlayers) {
					GUILayout.Label("Loading level...");
				}
				else {
					GUILayout.Label("Waiting for players");
				}
			}
			else {
				// Private game option
				bool selected = GUILayout.Toggle(mgr.Lobby.isPrivate, "Private game");
				if(mgr.IsGameHost && selected != mgr.Lobby.isPrivate) {
					mgr.Lobby.isPrivate = selected;
					mgr.UpdateLobbyState();
				}
			}

			GUILayout.EndVertical();

			if(gameDetailsCallback != null) {
				GUILayout.BeginVertical();
				gameDetailsCallback(mgr.Lobby);
				GUILayout.EndVertical();
			}

			GUILayout.Label("Map Selection", "CreateSubHeading");

			levelScroll = GUILayout.BeginScrollView(levelScroll);
			GUILayout.BeginVertical("CreateBackground");
			{
				// Lays out levels three per row. A row opens at i % 3 == 0 and closes at i % 3 ==
				// 2 or at the last level, so 5 levels give rows {0,1,2} and {3,4}.
				if(mgr.IsGameHost && !mgr.Lobby.isQuick) {
					int selected = mgr.Lobby.level;

					if(levelContent.Length > 0) {
						for(int i = 0; i < levelContent.Length; i++) {
							if(i % 3 == 0) {
								GUILayout.BeginHorizontal(GUILayout.Height(98));
							}

							// Disabled levels are drawn but cannot be clicked. GUI.enabled is
							// restored to true after the grid.
							GUI.enabled = mgr.availableLevels[i].enabled;
							bool select = GUILayout.Toggle(selected == i, levelContent[i], "select");
							if(select && selected != i)
								selected = i;

							if(i % 3 == 2 || i == levelContent.Length - 1) {
								GUILayout.EndHorizontal();
							}
						}
					}
					// An enabled choice is sent through SetLevel and mirrored into the dropdown. A
					// disabled one reverts the dropdown to the lobby's level. Either way images
					// are rebuilt so the host sees the new choice lit.
					if(selected != mgr.Lobby.level) {
						if(mgr.availableLevels[selected].enabled) {
							mapSelData.selected = selected;
							mgr.SetLevel(selected);
						}
						else {
							mapSelData.selected = mgr.Lobby.level;
						}

						BuildLevelGuiContents();
					}

					GUI.enabled = true;
				}
				else if(mgr.Lobby != null) {
					// Non-hosts and quick games see only the current level's image and name.
					GUILayout.Label(levelContent[mgr.Lobby.level]);
				}

			}
			GUILayout.EndVertical();

			GUILayout.EndScrollView();

		}


	}
}
