/*
 * Runs the options window for audio volumes, graphics quality, screen resolution, fullscreen, tips
 * and Y inversion. Each setting has a working value that the window edits and an original snapshot
 * taken on load or save. Update compares the two to raise the changed flag, and it previews volume
 * and quality changes at once. Apply pushes the working values to the engine, screen mode
 * included; Save also snapshots them and writes them to PlayerPrefs; cancelling restores the
 * snapshot and reapplies it. Leaving through the back button asks ModalConfirmation first when
 * anything has changed.
 */
using UnityEngine;

public class OptionsWindow : MonoBehaviour {
	private MuseWindow window = new MuseWindow(new Rect(0, 0, 420, 440));
	
	public TextureSequence mouseAnimation;
	public Texture2D howToPlay;
	
	private int selectedQuality;
	private int resolutionX;
	private int resolutionY;
	private bool fullScreen;
	private float mainVolume;
	private float musicVolume;
	private bool tips;
	private bool invertY;
	
	/// <summary>
	/// Snapshot of the last loaded or saved values, used to detect changes and to restore on
	/// cancel.
	/// </summary>
	private int originalQuality;
	private int originalX;
	private int originalY;
	private bool originalFull;
	private float originalMain;
	private float originalMusic;
	private bool originalTips;
	private bool originalInvert;

	/// <summary>
	/// Compares the working values with the live screen rather than with the snapshot, so Apply
	/// resets the screen only when the size or fullscreen mode really differs.
	/// </summary>
	public bool IsScreenChanged
	{
		get {
			return Screen.width != resolutionX || Screen.height != resolutionY || Screen.fullScreen != fullScreen;
		}
	}
	
	GUIContent[] graphicsOptions;
	GUIContent[] resolutionOptions;
	int selectedResolution;
	/// <summary>
	/// Set only by Update and cleared by CancelOptions, LoadOptions and SaveOptions. It enables the
	/// Apply and Save buttons and triggers the back-button prompt.
	/// </summary>
	bool changed = false;
	DropDownData resolutions;
	
	Rect dropdownRect;
	
	private void Awake() {

		graphicsOptions = new GUIContent[3];
		graphicsOptions[0] = new GUIContent(Strings.low);
		graphicsOptions[1] = new GUIContent(Strings.med);
		graphicsOptions[2] = new GUIContent(Strings.high);
		
		window.Function = Window;
		window.Vertical = MuseWindow.Position.Maximum;
		window.layering = MuseWindow.Depth.Default;
		window.Close();
		
		if(MusicManager.Instance != null) {
			musicVolume = MusicManager.Instance.volume;
		}
		mainVolume = AudioListener.volume;
		resolutionX = Screen.width;
		resolutionY = Screen.height;
		fullScreen = Screen.fullScreen;
		// Maps the engine quality level onto the three choices with (level-1)/2 in integer
		// division: levels 0 to 2 give 0, levels 3 and 4 give 1, and level 5 gives 2.
		selectedQuality = ((int)QualitySettings.currentLevel-1)/2;
		// Must run after the fields hold the current volume, screen and quality, since
		// LoadOptions uses them as defaults for what was never saved.
		LoadOptions();
		resolutionOptions = new GUIContent[Screen.resolutions.Length];
		for(int i = 0; i < Screen.resolutions.Length; ++i)
		{ 
			resolutionOptions[i] = new GUIContent(Screen.resolutions[i].width+"x"+Screen.resolutions[i].height);
			// If several entries share this size, the last one is kept; if none match, the index
			// stays 0.
			if(Screen.resolutions[i].width == resolutionX && Screen.resolutions[i].height == resolutionY) {
			selectedResolution = i;
				Debug.Log("real resolution "+selectedResolution);
			}
		}
		
		resolutions = new DropDownData( MuseWinSettings.NextWinId, selectedResolution, false );
		
		// Provisional height; Update recomputes both y and height every frame while the window is
		// open.
		dropdownRect.height = Mathf.Min(resolutionOptions.Length*25, 100);
	}
	
	private void Start() {
		// Restores saved volume, quality and screen mode at startup.
		ApplyOptions(true);
	}


	private void Window( int id ) {
		if(howToPlay){
			Rect textureRect = new Rect(10, 3, howToPlay.width, howToPlay.height);
			GUI.DrawTexture(textureRect, howToPlay);
		}
		
		GUILayout.Label(Strings.options, "OptionsTitle");
		
		GUILayout.Space(5);
		
		GUILayout.BeginHorizontal();
		GUILayout.Label( Strings.musicVolume, "OptionsLabel" );
		musicVolume = GUILayout.HorizontalSlider(musicVolume, 0f,1f );
		GUILayout.EndHorizontal();
		GUILayout.Space(5);
		GUILayout.BeginHorizontal();
		GUILayout.Label( Strings.masterVolume, "OptionsLabel" );
		mainVolume = GUILayout.HorizontalSlider(mainVolume, 0f,1f );
		GUILayout.EndHorizontal();
		
		GUILayout.Space(5);
		
		GUILayout.BeginHorizontal();
		GUILayout.Label( Strings.graphicsQuality, "OptionsLabel" );
		selectedQuality = GUILayout.SelectionGrid( selectedQuality, graphicsOptions, 3, "OptionsSelect");
		GUILayout.EndHorizontal();
		
		GUILayout.Space(5);

		GUILayout.BeginHorizontal();
		GUILayout.Label( Strings.resolution, "OptionsLabel" );
		
		
		resolutions = GUIExtension.DropDown( dropdownRect, resolutionOptions, resolutions, "ResolutionLabel", "OptionsDropdown", "verticalscrollbar");
		// The dropdown reports a new choice through changeSeleceted, which is reset here so that
		// the choice is taken only once.
		if(resolutions.changeSeleceted){
			Debug.Log("changed");
			selectedResolution = resolutions.selected;
			resolutions.changeSeleceted = false;
		}
		GUILayout.Label("", "OptionsDropdownButton");
		GUILayout.EndHorizontal();
		
		GUILayout.Space(5);
		GUILayout.BeginHorizontal();
		GUILayout.Label( Strings.fullscreen, "OptionsLabel");
		fullScreen = GUILayout.Toggle(fullScreen, "", GUILayout.ExpandWidth(false));
		GUILayout.EndHorizontal();
		
		GUILayout.Space(5);
		GUILayout.BeginHorizontal();
		GUILayout.Label( Strings.showPopupTips, "OptionsLabel");
		tips = GUILayout.Toggle(tips, "", GUILayout.ExpandWidth(false));
		GUILayout.EndHorizontal();
		
		GUILayout.Space(5);
		GUILayout.BeginHorizontal();
		GUILayout.Label( Strings.invertedYInput, "OptionsLabel");
		invertY = GUILayout.Toggle(invertY, "", GUILayout.ExpandWidth(false));
		GUILayout.EndHorizontal();
		
		GUILayout.FlexibleSpace();
		
		GUILayout.Space(5);
		GUILayout.BeginHorizontal();
		if( GUILayout.Button(Strings.cancel, "OptionsButton")) {
			Close( false );
		}
		
		GUILayout.FlexibleSpace();

		
		// Apply and Save stay greyed out until Update has seen a difference. Cancel is drawn
		// before this line and stays enabled.
		GUI.enabled = changed;
		if( GUILayout.Button(Strings.apply, "OptionsButton")){
			ApplyOptions(true);
		}
		
		GUILayout.FlexibleSpace();
		
		if( GUILayout.Button(Strings.save, "OptionsButton")) {
			Close( true );
		}
		
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		
		
		GUILayout.Space(5);
		

	}
		
	private void OnGUI(){
		GUI.skin = MuseWinSettings.PrimarySkin;
		GUI.depth = -100;
		window.Draw();
	
		GUIStyle styleButton = new GUIStyle( "MenuBack" );
		
		GUIContent buttonContent = new GUIContent( Strings.backToMainMenu );
		Vector2 buttonSize = styleButton.CalcSize(buttonContent);
		
		if(window.IsOpen){
			Rect buttonRect = new Rect( 5, 5, buttonSize.x, buttonSize.y );
			if(GUI.Button(buttonRect, buttonContent, styleButton ) )
			{
				// With unsaved changes, yes in the prompt saves and no reverts, because
				// OnConfirmed passes the answer straight to Close. With no changes, Close(false)
				// just reapplies the unchanged snapshot.
				if( changed ) {
					ModalConfirmation.Confirm( Strings.applyUnsavedChanges, Strings.yes, Strings.no, OnConfirmed );
				} else {
					OnConfirmed( false );
				}
			}
		}
		
	}
	
	public void OnConfirmed( bool confirmed ){
		Close (confirmed);
	}
		

	public void Open()
	{
		window.Open();
	}
	
	/// <summary>
	/// Does nothing when the window is already closed. Saving applies the values, then snapshots
	/// and persists them; cancelling restores the snapshot first and then applies it, screen mode
	/// included.
	/// </summary>
	public void Close( bool save )
	{
		if(window.IsOpen) {
			Menu.Instance.Open();
			if(save)
			{
				ApplyOptions(true);
				SaveOptions();
			} else {
				CancelOptions();
				ApplyOptions(true);
			}
		window.Close();
		// SendMessage calls OpenMainMenu on every component of this GameObject.
		SendMessage( "OpenMainMenu" );
		}
	}
	
	public void Update()
	{
		if(window.IsOpen) {
			window.UpdatePosition();
			// The working resolution follows the dropdown index every frame, so changed turns true
			// as soon as another size is picked.
			Resolution resolution = Screen.resolutions[selectedResolution];
			resolutionX = resolution.width;
			resolutionY = resolution.height;
			if( resolutionX != originalX || resolutionY != originalY || fullScreen != originalFull
				|| tips != originalTips || invertY != originalInvert ) {
				changed = true;
			}
			// Volume and quality are previewed by applying without touching the screen, so they
			// are heard and seen before Apply; resolution and fullscreen wait for Apply or Save.
			if( (MusicManager.Instance != null && musicVolume != MusicManager.Instance.volume) 
				|| AudioListener.volume != mainVolume
				|| selectedQuality != ((int)QualitySettings.currentLevel-1)/2) {
				changed = true;
				ApplyOptions(false);
			}
			dropdownRect.y = Screen.height-182;
			// Example: with 10 resolutions this is the smaller of 152 (182 minus 30) and 200, so
			// 152 pixels.
			dropdownRect.height = Mathf.Min(Screen.height - dropdownRect.y-30, resolutionOptions.Length*20); // num elements * row height
		}
	}
	
	
	public void ApplyOptions( bool changeScreen  )
	{
		// Inverse of the mapping in Awake: choices 0, 1 and 2 become levels 1, 3 and 5.
		QualitySettings.currentLevel = (QualityLevel)(selectedQuality * 2 + 1);
		Resolution resolution = Screen.resolutions[selectedResolution];
		resolutionX = resolution.width;
		resolutionY = resolution.height;
		// only change the screen resolution when we press apply and actually need a change.
		if( changeScreen && IsScreenChanged ) {
			Screen.SetResolution( resolutionX, resolutionY, fullScreen );
		}
		if(MusicManager.Instance) {
			MusicManager.Instance.MusicVolume = musicVolume;
		}
		AudioListener.volume = mainVolume;
		// Reselects the entry that matches the applied size, keeping the last match.
		for(int i = 0; i < Screen.resolutions.Length; ++i)
		{
			if(Screen.resolutions[i].width == resolutionX && Screen.resolutions[i].height == resolutionY){
				selectedResolution = i;	
				Debug.Log("Selected "+selectedResolution);
			}
		}
	}
	
	public void CancelOptions()
	{
		changed = false;
		Debug.Log("CancelOptions");
		selectedQuality = originalQuality;
		resolutionX = originalX;
		resolutionY = originalY;
		fullScreen = originalFull;
		mainVolume = originalMain;
		musicVolume = originalMusic;
		tips = originalTips;
		invertY = originalInvert;
		for(int i = 0; i < Screen.resolutions.Length; ++i)
		{
			if(Screen.resolutions[i].width == resolutionX 
				&& Screen.resolutions[i].height == resolutionY){
				selectedResolution = i;	
			}
		}
	}
	
	/// <summary>
	/// Stored values win. Otherwise the current field values serve as defaults, except that tips
	/// default to on and Y inversion to off.
	/// </summary>
	public void LoadOptions() {
		changed = false;
		Debug.Log("LoadOptions");
		
		// audio
		mainVolume = PlayerPrefs.GetFloat( "MainVolume", mainVolume );
		musicVolume = PlayerPrefs.GetFloat( "MusicVolume", musicVolume );
		
		// graphics
		resolutionX = PlayerPrefs.GetInt( "ResolutionX", resolutionX );
		resolutionY = PlayerPrefs.GetInt( "ResolutionY", resolutionY );
		fullScreen = PlayerPrefs.GetInt( "FullScreen", fullScreen ? 1 : 0 ) > 0 ? true : false;
		
		tips = PlayerPrefs.GetInt( "HelpShowTips", 1) > 0 ? true : false;
		invertY = PlayerPrefs.GetInt( "InvertY", 0) > 0 ? true : false;
		
		selectedQuality = PlayerPrefs.GetInt( "Quality", selectedQuality );
		
		// The snapshot is taken from what was just loaded, so the window starts unchanged.
		originalQuality = selectedQuality;
		originalX = resolutionX;
		originalY = resolutionY;
		originalFull = fullScreen;
		originalMain = mainVolume;
		originalMusic = musicVolume;
		originalTips = tips;
		originalInvert = invertY;
		for(int i = 0; i < Screen.resolutions.Length; ++i)
		{
			if(Screen.resolutions[i].width == resolutionX && Screen.resolutions[i].height == resolutionY){
				selectedResolution = i;	
			}
		}
	}
	
	public void SaveOptions() {
		Debug.Log("SaveOptions");
		changed = false; 
		originalQuality = selectedQuality;
		originalX = resolutionX;
		originalY = resolutionY;
		originalFull = fullScreen;
		originalMain = mainVolume;
		originalMusic = musicVolume;
		originalTips = tips;
		originalInvert = invertY;
		
		PlayerPrefs.SetFloat( "MainVolume", mainVolume);
		PlayerPrefs.SetFloat( "MusicVolume", musicVolume);
		PlayerPrefs.SetInt( "ResolutionX", resolutionX);
		PlayerPrefs.SetInt( "ResolutionY", resolutionY);
		PlayerPrefs.SetInt( "FullScreen", fullScreen ? 1 : 0 );
		PlayerPrefs.SetInt( "HelpShowTips", tips ? 1 : 0 );
		// This is the same key that MouseLook reads in Start.
		PlayerPrefs.SetInt( "InvertY", invertY ? 1 : 0 );
		PlayerPrefs.SetInt( "Quality", selectedQuality );
	}
}
