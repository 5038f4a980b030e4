/*
 * Holds one shared table of text keyed by name. Awake fills it from a JSON text asset, and other
 * code adds to it with single pairs or JSON. Get looks keys up and falls back to the key itself.
 * DoStrings copies the current values into the many public static fields that the rest of the game
 * reads. Those fields are snapshots: changes made through Put or UpdateStrings reach them only
 * after a later DoStrings call. The table is static, so it is shared by every Strings component
 * and outlives any single instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Jayrock.Json.Conversion;

public class Strings : MonoBehaviour
{
	/// <summary>
	/// Optional JSON asset whose top-level object maps keys to text. When it is unset, Awake loads
	/// nothing, and DoStrings fills each field from whatever the table already holds, or from the
	/// key name.
	/// </summary>
	public TextAsset sourceFile;
	/// <summary>
	/// Shared table behind Get, created by whichever of Awake, Put or UpdateStrings runs first.
	/// Keys use the default case-sensitive comparison, so names that differ only in case are
	/// separate entries.
	/// </summary>
	protected static Dictionary<string,string> strings;
	
	// basic strings used in game
	
	public static string gameName = "";
	
	/// <summary>
	/// Each static field starts as an empty string and is overwritten by DoStrings with the value
	/// under its key. Code that reads these fields before the first DoStrings therefore gets empty
	/// text.
	/// </summary>
	public static string gunGatling = "";
	public static string gunSuperGatling = "";
	public static string gunCannon = "";
	public static string gunSuperCannon = "";
	public static string gunLightning = "";
	public static string gunSuperLightning = "";
	public static string gunRocket = "";
	public static string gunSuperRocket = "";
	public static string PirateGunship = "";
	public static string PirateDuster = "";
	public static string PirateFrigate = "";
	public static string PirateAce = "";
	
	public static string campaignTitle = "";
	public static string multiplayerTitle  = "";
	public static string intoTheBreachTitle = "";
	public static string quitTitle = "";
	public static string thisIsNotTheFuture = "";
	public static string options = "";
	public static string credits = "";
	public static string upgrade = "";
	
	public static string areYouSureYouWantToQuit = "";
	public static string quit = "";
	public static string keepPlaying = "";
	
	public static string aNewVersionIsAvailable = "";
	public static string download = "";
	public static string later = "";
	
	public static string selectARoute = "";
	public static string backToMainMenu = "";
	public static string yourCampaigns = "";
	public static string addACampaign = "";
	public static string areYouSureYouWantToDelete = "";
	public static string cancel = "";
	public static string delete = "";
	public static string downloading = "";
	
	/// <summary>
	/// These names are used as they stand. Each field reads the key spelled the same way, and a
	/// missing key leaves the field holding its own name.
	/// </summary>
	public static string paritus = "";
	public static string nalm = "";
	public static string parrin = "";
	public static string kian = "";
	public static string kesh = "";
	public static string anvala = "";
	public static string ellius = "";
	public static string urhai = "";
	public static string tura = "";
	public static string sahn = "";
	public static string virna = "";
	public static string faberia = "";
	public static string faull = "";
	public static string ramad = "";
	public static string sylka = "";
	public static string pila = "";
	
	public static string hardDifficulty = "";
	public static string mediumDifficulty = "";
	public static string easyDifficulty = "";
	
	public static string survivalMode = "";
	
	public static string fullVersion = "" ;
	
	public static string clearSkies = "";
	public static string gatheringStorm = "";
	public static string snowRaid = "";
	public static string snowPursuit = "";
	public static string theWastes = "";
	public static string cyclone = "";
	public static string dustStorm = "";
	public static string eyeOfTheStorm = "";
	public static string acidRain = "";
	public static string warZone = "";
	public static string sunset = "";
	public static string darkAndStormy = "";
	public static string nightBattle = "";
	public static string acesHigh = "";
	public static string sunrise = "";
	public static string broadsideBattle = "";
	public static string scorched = "";
	public static string heatLightning = "";
	public static string ashes = "";

	public static string intoTheBreach = "";
	public static string backToMap = "";
	public static string equipYourShip = "";
	public static string gunInventory = "";
	public static string armorUpgrades = "";
	public static string dragAndDropSelections = "";
	public static string startLevel = "";
	
	public static string musicVolume = "";
	public static string masterVolume = "";
	
	public static string graphicsQuality = "";
	public static string low = "";
	public static string med = "";
	public static string high = "";
	public static string resolution = "";
	public static string fullscreen = "";
	
	public static string showPopupTips = "";
	public static string invertedYInput = "";
	
	public static string apply = "";
	public static string save = "";
	public static string applyUnsavedChanges = "";
	public static string yes = "";
	public static string no = "";
	
	public static string clickToContinue = "";
	
	public static string keyControls = "";
	public static string mouseControls = "";
	
	// basic strings used in game
	public static string yourGoalText = "";
	public static string wasdText = "";
	public static string or = "";
	public static string arowsText = "";
	public static string quickReview = "";
	public static string aimLook = "";
	public static string fire = "";
	public static string youNeedToRepair = "";
	public static string zeppelin = "";
	public static string rigging = "";
	public static string cargoBay = "";
	public static string leftEngine = "";
	public static string rightEngine = "";
	public static string repairPointLocations = "";
	public static string destroyYourShip = "";
	public static string fullDamageZeppelin = "";
	public static string damageToTheEngines = "";
	public static string slowForwardMotion = "";
	public static string fullDamageRigging = "";
	public static string damageToTheCargo = "";
	public static string lossOfCargo = "";
	public static string neededForTrade = "";
	
	public static string ok = "";
	
	public static string tutorialGuns1TextA = "";
	public static string tutorialGuns1TextB = "";
	public static string tutorialGuns2TextA = "";
	public static string tutorialGuns2TextB = "";
	
	public static string tutorialRepair1TextA = "";
	public static string tutorialRepair1TextB = "";
	public static string tutorialRepair2TextA = "";
	public static string tutorialRepair2TextB = "";
	
	public static string paused = "";
	/// <summary>
	/// Distinct from pressESCToPause further down: the table compares keys case-sensitively, so
	/// each of the two fields reads its own entry.
	/// </summary>
	public static string pressEscToPause = "";
	public static string returnToMenu = "";
	public static string restartLevel = "";
	public static string reviewControls = "";
	public static string areYouSureLeave = "";
	public static string leave = "";
	public static string stay = "";
	
	public static string critical = "";
	public static string cargo = "";
	
	public static string welcomeAboard = "";
	public static string theIcarus = "";
	public static string manTheGuns = "";
	
	public static string thePirates = "";
	public static string likeTheseHostile = "";
	public static string areUnforgiving = "";
	public static string youMust = "";
	public static string watchYourDamage = "";
	public static string andRepair = "";
	public static string protectYourCargo = "";
	public static string soYouHave = "";
	public static string countTheMeters = "";
	
	public static string sorryUnexpectedDis = "" ;
	public static string cantJoinGame = "";
	public static string theLobbyOwner = "";
	public static string failedToConnect = "";
	/// <summary>
	/// Filled from the key continue, not contin. continue is a reserved word in C# and cannot name
	/// a field.
	/// </summary>
	public static string contin = "";
	
	public static string gameDetails = "";
	public static string applyChanges = "";
	public static string createGame = "";
	public static string linkToThis = "";
	
	public static string wouldYouLikeToInvite = "";
	public static string enterEmails = "";
	
	public static string yourMessage = "";
	
	public static string boyI = "";
	public static string andImSure = "";
	public static string inviteToThisGame = "";
	public static string playNow = "";
	public static string joinNext = "";
	public static string youAreCurrentlyPlaying = "";
	public static string map = "";
	public static string spotsLeft = "";
	
	public static string editGameDetails = "";
	public static string seeGameDetails = "";
	public static string downloadingLevel = "";
	/// <summary>
	/// downloadingLevel1 to downloadingLevel3 have no keys of their own. DoStrings builds them from
	/// the downloadingLevel text with one, two or three dots added.
	/// </summary>
	public static string downloadingLevel1 = "";
	public static string downloadingLevel2 = "" ;
	public static string downloadingLevel3 = "";
	public static string gameLink = "";
	public static string publicGame = "";
	public static string privateGame = "";
	public static string quickGame = "";
	public static string spotsOpen = "";
	public static string selected = "";
	public static string join = "";
	
	public static string quickGameLower = "";
	public static string availableGames = "";
	public static string createAGame = "";
	public static string connectingToMuse = "";
	public static string host = "";
	public static string you = "";
	public static string kick = "";
	public static string gameStatus = "";
	public static string startsIn = "";
	public static string seconds = "";
	public static string waitingForPlayers = "";
	public static string start="";
	public static string waitingForHost = "";
	public static string gameMode = "";
	public static string loadingLevel = "";
	public static string mapSelection = "";
	public static string loadingText = "";
	public static string youHaveBeenDCed = "";
	public static string waiting = "";
	public static string possibleLag = "";
	public static string hostIsLagging = "";
	public static string pressESCToLeave = "";
	public static string clickToContinueStars = "";
	public static string pressESCToPause = "";
	public static string leaveThisGame = "";
	public static string areYouSureYouWantToLeave = "";
	public static string youPerished = "";
	public static string youSurvived = "";
	public static string tradeYourCargo = "";
	public static string meters = "";
	public static string rZeppelin = "";
	public static string rREngine = "";
	public static string rLEngine = "";
	public static string rRigging = "";
	public static string rCargoBay = "";
	public static string clickToMountGun = ""; 
	public static string clickToRepair = "";
	public static string repairing = ""; 
	public static string reloading = "";
	
	/// <summary>
	/// The tutorial groups each hold five numbered keys, plus a parallel set with an extra S after
	/// tut. Each of the ten is a separate lookup, so a translation must supply every one to replace
	/// the key-name fallback.
	/// </summary>
	public static string tutCan1 = "";
	public static string tutCan2 = "";
	public static string tutCan3 = "";
	public static string tutCan4 = "";
	public static string tutCan5 = "";
	public static string tutSCan1 = "";
	public static string tutSCan2 = "";
	public static string tutSCan3 = "";
	public static string tutSCan4 = "";
	public static string tutSCan5 = "";
	
	public static string tutGat1 = "";
	public static string tutGat2 = "";
	public static string tutGat3 = "";
	public static string tutGat4 = "";
	public static string tutGat5 = "";
	public static string tutSGat1 = "";
	public static string tutSGat2 = "";
	public static string tutSGat3 = "";
	public static string tutSGat4 = "";
	public static string tutSGat5 = "";
	
	public static string tutTes1 = "";
	public static string tutTes2 = "";
	public static string tutTes3 = "";
	public static string tutTes4 = "";
	public static string tutTes5 = "";
	public static string tutSTes1 = "";
	public static string tutSTes2 = "";
	public static string tutSTes3 = "";
	public static string tutSTes4 = "";
	public static string tutSTes5 = "";
	
	public static string tutRoc1 = "";
	public static string tutRoc2 = "";
	public static string tutRoc3 = "";
	public static string tutRoc4 = "";
	public static string tutRoc5 = "";
	public static string tutSRoc1 = "";
	public static string tutSRoc2 = "";
	public static string tutSRoc3 = "";
	public static string tutSRoc4 = "";
	public static string tutSRoc5 = "";
	
	public static string europe = "";
	public static string namerica = "";
	public static string selectServer = "";

	// Called right away an that's where we initilise the strings
	// and load it with the text of the file if the file is available
	public virtual void Awake ()
	{
		// Creates the table only if Put or UpdateStrings has not already done so, which keeps any
		// pairs those calls stored.
		if (strings == null) {
			strings = new Dictionary<string, string> ();
		}
		// With no source asset the table is left unchanged, but DoStrings still runs below, so the
		// fields pick up earlier values or the key-name fallback.
		if (sourceFile != null) {

			// Expects a top-level JSON object, which the Jayrock import returns as a dictionary of
			// keys to values.
			IDictionary stringList = JsonConvert.Import (sourceFile.text) as IDictionary;

			foreach (string key in stringList.Keys) {
				// Keys already present win over the file. A value set by Put or UpdateStrings
				// before this Awake, or loaded by an earlier Strings component, is not replaced.
				// For example, Put("ok", "Fine") followed by a file containing ok: "OK" leaves
				// Get("ok") returning Fine.
				if (!strings.ContainsKey (key)) {
					// Values pass through ToString, so a JSON number or boolean is stored as its
					// text form.
					strings [key] = stringList [key].ToString ();
				}
			}		
		}
		// Runs even when the file added nothing, so the static fields match the table as it stands
		// after this Awake.
		DoStrings ();
	}// Awake

	// Used to set key value pairs from external sources
	public static void Put (string key, string text)
	{
		// Creating the table on demand lets this be called before any Strings component has woken.
		if (strings == null) {
			strings = new Dictionary<string, string> ();
		}
		// Unlike Awake, this overwrites an existing value. The static fields keep their old text
		// until DoStrings runs.
		strings [key] = text;
	}
	
	/// <summary>
	/// Merges a JSON object of key-to-text pairs into the table. It overwrites keys the JSON names
	/// and keeps keys it does not mention. It does not call DoStrings, so the caller must refresh
	/// the fields, as TranslationManager does on its next Update.
	/// </summary>
	public static void UpdateStrings (string jsonText)
	{
		// Creates the table if needed, as Put does, so a translation can arrive before any Strings
		// component wakes.
		if (strings == null) {
			strings = new Dictionary<string, string> ();
		}

		IDictionary stringList = JsonConvert.Import (jsonText) as IDictionary;
		
		foreach (string key in stringList.Keys) {
			// Later data wins here, the opposite of Awake. A translation merged after the file
			// therefore replaces the file's text for the same key.
			strings [key] = stringList [key].ToString ();
		}
	}

	// Get a specific string. If it never loaded from file and has not been
	// initialised by Put or updated with UpdateStrings, it returns the
	// value of the key.
	public static string Get (string key)
	{
		// The table must already exist, so calls must follow Awake, Put or UpdateStrings. A
		// missing key returns the key itself: with no ok entry, Get("ok") yields ok, and the
		// screen shows that rather than empty text.
		string val = null;
		if (!strings.TryGetValue (key, out val)) {
			val = key;
		}
		return val;
	}
	
	// Find out if the key exists
	public static bool IsString (string key)
	{
		// Tells a real entry apart from Get's key-name fallback; the two look alike when a stored
		// value equals its key. Like Get, it needs the table to exist.
		return strings.ContainsKey (key);
	}

	/// <summary>
	/// Copies the table into the static fields, one Get per field. It only reads the table, so it
	/// can run any number of times, and each run replaces the fields with the table's current text.
	/// </summary>
	public static void DoStrings ()
	{
		// Each assignment reads the key named like its field, except contin and the dotted
		// downloadingLevel variants below.
		gameName = Get ("gameName");
		
		gunGatling = Get("gunGatling");
		gunSuperGatling = Get("gunSuperGatling");
		gunCannon = Get("gunCannon");
		gunSuperCannon = Get("gunSuperCannon");
		gunLightning = Get("gunLightning");
		gunSuperLightning = Get("gunSuperLightning");
		gunRocket = Get("gunRocket");
		gunSuperRocket = Get("gunSuperRocket");
		PirateGunship = Get("PirateGunship");
		PirateDuster = Get("PirateDuster");
		PirateFrigate = Get("PirateFrigate");
		PirateAce = Get("PirateAce");
		
		campaignTitle = Get("campaignTitle");
		multiplayerTitle = Get("multiplayerTitle");
		intoTheBreachTitle = Get("intoTheBreachTitle");
		quitTitle = Get("quitTitle");
		thisIsNotTheFuture = Get("thisIsNotTheFuture");
		
		options = Get("options");
		credits = Get("credits");
		upgrade = Get("upgrade");
		
		areYouSureYouWantToQuit = Get("areYouSureYouWantToQuit");
		quit = Get("quit");
		keepPlaying = Get("keepPlaying");
		
		aNewVersionIsAvailable = Get("aNewVersionIsAvailable");
		download = Get("download");
		later = Get("later");
		
		selectARoute = Get("selectARoute");
		backToMainMenu = Get("backToMainMenu");
		yourCampaigns = Get("yourCampaigns");
		addACampaign = Get("addACampaign");
		areYouSureYouWantToDelete = Get("areYouSureYouWantToDelete");
		cancel = Get("cancel");
		delete = Get("delete");
		downloading = Get("downloading");
		
		paritus = Get("paritus");
		nalm = Get("nalm");
		parrin = Get("parrin");
		kian = Get("kian");
		kesh = Get("kesh");
		anvala = Get("anvala");
		ellius = Get("ellius");
		urhai = Get("urhai");
		tura = Get("tura");
		sahn = Get("sahn");
		virna = Get("virna");
		faberia = Get("faberia");
		faull = Get("faull");
		ramad = Get("ramad");
		sylka = Get("sylka");
		pila = Get("pila");
		
		hardDifficulty = Get("hardDifficulty");
		mediumDifficulty = Get("mediumDifficulty");
		easyDifficulty = Get("easyDifficulty");
		
		survivalMode = Get("survivalMode");
		
		fullVersion = Get("fullVersion");
		
		clearSkies = Get("clearSkies");
		gatheringStorm = Get("gatheringStorm");
		snowRaid = Get("snowRaid");
		snowPursuit = Get("snowPursuit");
		theWastes = Get("theWastes");
		cyclone = Get("cyclone");
		dustStorm = Get("dustStorm");
		eyeOfTheStorm = Get("eyeOfTheStorm");
		acidRain = Get("acidRain");
		warZone = Get("warZone");
		sunset = Get("sunset");
		darkAndStormy = Get("darkAndStormy");
		nightBattle = Get("nightBattle");
		acesHigh = Get("acesHigh");
		sunrise = Get("sunrise");
		broadsideBattle = Get("broadsideBattle");
		scorched = Get("scorched");
		heatLightning = Get("heatLightning");
		ashes = Get("ashes");
		
		intoTheBreach = Get("intoTheBreach");
		backToMap = Get("backToMap");
		equipYourShip = Get("equipYourShip");
		gunInventory = Get("gunInventory");
		armorUpgrades = Get("armorUpgrades");
		dragAndDropSelections = Get("dragAndDropSelections");
		startLevel = Get("startLevel");
		
		musicVolume = Get("musicVolume");
		masterVolume = Get("masterVolume");
		
		graphicsQuality = Get("graphicsQuality");
		low = Get("low");
		med = Get("med");
		high = Get("high");
		resolution = Get("resolution");
		fullscreen = Get("fullscreen");
		
		showPopupTips = Get("showPopupTips");
		invertedYInput = Get("invertedYInput");
		
		apply = Get("apply");
		save = Get("save");
		applyUnsavedChanges = Get("applyUnsavedChanges");
		yes = Get("yes");
		no = Get("no");
		
		clickToContinue = Get("clickToContinue");
		
		keyControls = Get("keyControls");
		mouseControls = Get("mouseControls");
		// basic strings used in game
		yourGoalText = Get("yourGoalText");
		wasdText = Get("wasdText");
		or = Get("or");
		arowsText = Get("arowsText");
		quickReview = Get("quickReview");
		aimLook = Get("aimLook");
		fire = Get("fire");
		youNeedToRepair = Get("youNeedToRepair");
		zeppelin = Get("zeppelin");
		rigging = Get("rigging");
		cargoBay = Get("cargoBay");
		leftEngine = Get("leftEngine");
		rightEngine = Get("rightEngine");
		repairPointLocations = Get("repairPointLocations");
		destroyYourShip = Get("destroyYourShip");
		fullDamageZeppelin = Get("fullDamageZeppelin");
		damageToTheEngines = Get("damageToTheEngines");
		slowForwardMotion = Get("slowForwardMotion");
		fullDamageRigging = Get("fullDamageRigging");
		damageToTheCargo = Get("damageToTheCargo");
		lossOfCargo = Get("lossOfCargo");
		neededForTrade = Get("neededForTrade");
				
		ok = Get("ok");
		
		tutorialGuns1TextA = Get("tutorialGuns1TextA");
		tutorialGuns1TextB = Get("tutorialGuns1TextB");
		tutorialGuns2TextA = Get("tutorialGuns2TextA");
		tutorialGuns2TextB = Get("tutorialGuns2TextB");
	
		tutorialRepair1TextA = Get("tutorialRepair1TextA");
		tutorialRepair1TextB = Get("tutorialRepair1TextB");
		tutorialRepair2TextA = Get("tutorialRepair2TextA");
		tutorialRepair2TextB = Get("tutorialRepair2TextB");
		
		paused = Get("paused");
		pressEscToPause = Get("pressEscToPause");
		returnToMenu = Get("returnToMenu");
		restartLevel = Get("restartLevel");
		reviewControls = Get("reviewControls");
		areYouSureLeave = Get("areYouSureLeave");
		leave = Get("leave");
		stay = Get("stay");
		
		critical = Get("critical");
		cargo = Get("cargo");
		
		welcomeAboard = Get("welcomeAboard");
		theIcarus = Get("theIcarus");
		manTheGuns = Get("manTheGuns");
		
		thePirates = Get("thePirates");
		likeTheseHostile = Get("likeTheseHostile");
		areUnforgiving = Get("areUnforgiving");
		youMust = Get("youMust");
		watchYourDamage = Get("watchYourDamage");
		andRepair = Get("andRepair");
		protectYourCargo = Get("protectYourCargo");
		soYouHave = Get("soYouHave");
		countTheMeters = Get("countTheMeters");
		
		sorryUnexpectedDis = Get("sorryUnexpectedDis");
		cantJoinGame = Get("cantJoinGame");
		theLobbyOwner = Get("theLobbyOwner");
		failedToConnect = Get("failedToConnect");
		// The key is continue; the field is named contin.
		contin = Get("continue");
		
		gameDetails = Get("gameDetails");
		applyChanges = Get("applyChanges");
		createGame = Get("createGame");
		linkToThis = Get("linkToThis");
		
		wouldYouLikeToInvite = Get("wouldYouLikeToInvite");
		enterEmails = Get("enterEmails");
		
		yourMessage = Get("yourMessage");
		
		boyI = Get("boyI");
		andImSure = Get("andImSure");
		inviteToThisGame = Get("inviteToThisGame");
		playNow = Get("playNow");
		joinNext = Get("joinNext");
		youAreCurrentlyPlaying = Get("youAreCurrentlyPlaying");
		map = Get("map");
		spotsLeft = Get("spotsLeft");
		
		editGameDetails = Get("editGameDetails");
		seeGameDetails = Get("seeGameDetails");
		downloadingLevel = Get("downloadingLevel");
		// Rebuilt from the current downloadingLevel text on each run. With text X they become X.,
		// X.. and X..., and with the key missing they become downloadingLevel., downloadingLevel..
		// and downloadingLevel....
		downloadingLevel1 = Get("downloadingLevel") + ".";
		downloadingLevel2 = Get("downloadingLevel") + "..";
		downloadingLevel3 = Get("downloadingLevel") + "...";
		gameLink = Get("gameLink");
		publicGame = Get("publicGame");
		privateGame = Get("privateGame");
		quickGame = Get("quickGame");
		spotsOpen = Get("spotsOpen");
		selected = Get("selected");
		join = Get("join");
		
		quickGameLower = Get("quickGameLower");
		availableGames = Get("availableGames");
		createAGame = Get("createAGame");
		connectingToMuse = Get("connectingToMuse");
		host = Get("host");
		you = Get("you");
		kick = Get("kick");
		gameStatus = Get("gameStatus");
		startsIn = Get("startsIn");
		seconds = Get("seconds");
		waitingForPlayers = Get("waitingForPlayers");
		start = Get("start");
		waitingForHost = Get("waitingForHost");
		gameMode = Get("gameMode");
		loadingLevel = Get("loadingLevel");
		mapSelection = Get("mapSelection");
		loadingText = Get("loadingText");
		youHaveBeenDCed = Get("youHaveBeenDCed");
		waiting = Get("waiting");
		possibleLag = Get("possibleLag");
		hostIsLagging = Get("hostIsLagging");
		pressESCToLeave = Get("pressESCToLeave");
		clickToContinueStars = Get("clickToContinueStars");
		// Reads the key pressESCToPause. The table is case-sensitive, so this is a different entry
		// from pressEscToPause above.
		pressESCToPause = Get("pressESCToPause");
		leaveThisGame = Get("leaveThisGame");
		areYouSureYouWantToLeave = Get("areYouSureYouWantToLeave");
		youPerished = Get("youPerished");
		youSurvived = Get("youSurvived");
		tradeYourCargo = Get("tradeYourCargo");
		meters = Get("meters");
		rZeppelin = Get("rZeppelin");
		rREngine = Get("rREngine");
		rLEngine = Get("rLEngine");
		rRigging = Get("rRigging");
		rCargoBay = Get("rCargoBay");
		clickToMountGun = Get("clickToMountGun");
		clickToRepair = Get("clickToRepair");
		repairing = Get("repairing");
		reloading = Get("reloading");
		
		// The ten tutCan and tutSCan lookups are independent of each other, so a partial
		// translation leaves any unsupplied ones showing their key names.
		tutCan1 = Get("tutCan1");
		tutCan2 = Get("tutCan2");
		tutCan3 = Get("tutCan3");
		tutCan4 = Get("tutCan4");
		tutCan5 = Get("tutCan5");
		tutSCan1 = Get("tutSCan1");
		tutSCan2 = Get("tutSCan2");
		tutSCan3 = Get("tutSCan3");
		tutSCan4 = Get("tutSCan4");
		tutSCan5 = Get("tutSCan5");
		
		tutTes1 = Get("tutTes1");
		tutTes2 = Get("tutTes2");
		tutTes3 = Get("tutTes3");
		tutTes4 = Get("tutTes4");
		tutTes5 = Get("tutTes5");
		tutSTes1 = Get("tutSTes1");
		tutSTes2 = Get("tutSTes2");
		tutSTes3 = Get("tutSTes3");
		tutSTes4 = Get("tutSTes4");
		tutSTes5 = Get("tutSTes5");

		tutGat1 = Get("tutGat1");
		tutGat2 = Get("tutGat2");
		tutGat3 = Get("tutGat3");
		tutGat4 = Get("tutGat4");
		tutGat5 = Get("tutGat5");
		tutSGat1 = Get("tutSGat1");
		tutSGat2 = Get("tutSGat2");
		tutSGat3 = Get("tutSGat3");
		tutSGat4 = Get("tutSGat4");
		tutSGat5 = Get("tutSGat5");

		tutRoc1 = Get("tutRoc1");
		tutRoc2 = Get("tutRoc2");
		tutRoc3 = Get("tutRoc3");
		tutRoc4 = Get("tutRoc4");
		tutRoc5 = Get("tutRoc5");
		tutSRoc1 = Get("tutSRoc1");
		tutSRoc2 = Get("tutSRoc2");
		tutSRoc3 = Get("tutSRoc3");
		tutSRoc4 = Get("tutSRoc4");
		tutSRoc5 = Get("tutSRoc5");
		
		// Order does not matter anywhere in this method, because each field reads only its own key
		// and no field depends on another.
		europe = Get("europe");
		namerica = Get("namerica");
		selectServer = Get("selectServer");
		
	}

}
