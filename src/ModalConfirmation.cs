/*
 * Shows a single full-screen modal prompt with a message and either yes/no buttons or one button,
 * and reports the choice to a caller's callback. The static Confirm and Alert route to the one
 * instance stored by Awake; that instance fills in the current text and callback, picks the layout
 * function and opens the window with a fade. A button press calls the callback and then closes the
 * prompt, which clears the callback and disables the component a quarter second later unless a new
 * prompt has reopened it. While the component is enabled, Update refreshes the styles and
 * stretches the window to the screen, and OnGUI draws it.
 */
using UnityEngine;

public class ModalConfirmation : MonoBehaviour {
	public delegate void ConfirmAction( bool confirmed );
	
	/// <summary>
	/// Set in Awake. Confirm and Alert dereference it, so a component of this type must have woken
	/// before either is called.
	/// </summary>
	private static ModalConfirmation Instance;
	
	public string buttonStyle;
	public string textStyle;
	public string windowStyle;
	public Rect confirmRect;
	
	private MuseWindow window = new MuseWindow(new Rect(0, 0, 840, 480));
	
	private ConfirmAction currentAction;
	private string currentQ;
	private string currentY;
	private string currentN;
	
	private float startFade;
	private float fade;
	private float originalFade;
	private float targetFade;
	
	private GUIStyle styleText;
	private GUIStyle styleButton;
	
	private void Awake() {
		Instance = this;
		window.Function = ConfirmWindow;
		window.layering = MuseWindow.Depth.Front;
		
		window.Close();
		// Disable the component since we don't need performance impact
		enabled = false;
	}


	
	private void Update() {
		if(window.IsOpen ){
			// A style is looked up again whenever the configured name differs from the cached
			// style's name. GUIStyle.none is used only when no skin exists and nothing has been
			// cached yet.
			if(styleText == null ||  styleText.name != textStyle) {
				if(MuseWinSettings.PrimarySkin != null) { 
					styleText = MuseWinSettings.PrimarySkin.GetStyle(textStyle);
				}
				else if(styleText == null) { //just in case
					styleText = GUIStyle.none;
				}
			}
			
			if(styleButton == null ||  styleButton.name != buttonStyle) {
			if(MuseWinSettings.PrimarySkin != null) {				
				styleButton = MuseWinSettings.PrimarySkin.GetStyle(buttonStyle);
			}
				else if(styleButton == null) { //just in case
					styleButton = GUIStyle.none;
				}
			}
			
			// The window covers the whole screen each frame so that the flexible spaces in the
			// layout can centre the prompt box.
			window.windowRect.width = Screen.width;
			window.windowRect.height = Screen.height;
			window.UpdatePosition();
		}
	}
	
	private void OnGUI() {
		if(MuseWinSettings.PrimarySkin != null){
			GUI.skin = MuseWinSettings.PrimarySkin;
		}
	

		window.Draw();
	}

	
	private void ConfirmWindow( int i ) {
		GUILayout.FlexibleSpace();
		
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		
		// The prompt box is a column sized by confirmRect and centred by flexible spaces on every
		// side; only its width and height are used.
		GUILayout.BeginHorizontal( GUILayout.Width(confirmRect.width) );
		GUILayout.BeginVertical( windowStyle, GUILayout.Height(confirmRect.height) );
		GUILayout.FlexibleSpace();
		
		GUILayout.Label( currentQ, textStyle );
		
		GUILayout.FlexibleSpace();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.FlexibleSpace();
		
		if( GUILayout.Button(currentY, buttonStyle) 
			&& currentAction != null ) {
			currentAction(true);
			OnConfirm();
		}

		GUILayout.FlexibleSpace();
		if( GUILayout.Button(currentN, buttonStyle) 
			&& currentAction != null ) {
			currentAction(false);
			OnCancel();
		}
		
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		
		GUILayout.FlexibleSpace();
		
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		
		GUILayout.FlexibleSpace();
		
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace();
	}
	
	/// <summary>
	/// Uses the same layout as ConfirmWindow but draws only the first button, which always reports
	/// true.
	/// </summary>
	private void AlertWindow( int i ) {
			GUILayout.FlexibleSpace();
		
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		
		GUILayout.BeginHorizontal( GUILayout.Width(confirmRect.width) );
		GUILayout.BeginVertical( windowStyle, GUILayout.Height(confirmRect.height) );
		GUILayout.FlexibleSpace();
		
		GUILayout.Label( currentQ, textStyle );
		
		GUILayout.FlexibleSpace();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.FlexibleSpace();
		
		if( GUILayout.Button(currentY, buttonStyle) 
			&& currentAction != null ) {
			currentAction(true);
			OnConfirm();
		}

		
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		
		GUILayout.FlexibleSpace();
		
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		
		GUILayout.FlexibleSpace();
		
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace();
	}
		
	
	private void DoConfirm( string question, string yes, string no, ConfirmAction action ) {
		// Only a non-null callback opens the window; a null one is logged and ignored.
		if( action == null) {
			Debug.LogError( "DoConfirm requires a non-null action" );
			return;
		}

		
		
		// A request that arrives while a prompt is already open is dropped rather than queued, and
		// the first prompt keeps its text and callback.
		if( !window.IsOpen ) {
			window.Function = ConfirmWindow;
			currentQ = question;
			currentY = yes;
			currentN = no;
			currentAction = action;
			if(currentAction != null){
				Open();
			}
		}
	}
	
	private void DoAlert( string question, string yes, ConfirmAction action ) {
		if( action == null) {
			Debug.LogError( "DoAlert requires a non-null action" );
			return;
		}
		
		if( !window.IsOpen ) {
			window.Function = AlertWindow;
			currentQ = question;
			currentY = yes;
			// Cleared so that the no-label from an earlier confirm does not linger; AlertWindow
			// never draws it anyway.
			currentN = "";
			currentAction = action;
			if(currentAction != null){
				Open();
			}
		}
	}
	
	public void Open() {
		// The component is enabled first because Update and OnGUI do not run on a disabled
		// component, so the window would never be drawn.
		enabled = true;
		window.Open();
		StartCoroutine(window.FadeIn(4.0f) ); 
	}
	
	public void Close() {
		currentAction = null;
		StartCoroutine(window.FadeOut(4.0f)); 
		// The 0.25 second delay lets a few frames of the fade draw before Disable stops Update and
		// OnGUI.
		Invoke("Disable", 0.25f);
	
	}

	private void Disable() {
		// in case the window was opened within the fade out time
		// check if it's open, if so,  don't disable the update
		if(!window.IsOpen) {
			enabled = false;
		}
	}
	
	public static void Confirm( string question, string yes, string no, ConfirmAction action ){
			Instance.DoConfirm( question, yes, no, action );
	}
	
	public static void Alert( string alert, string button, ConfirmAction action ){
			Instance.DoAlert( alert, button, action );
	}
	
	private void OnConfirm() {
		Close();
	}
	
	private void OnCancel() {
		Close();
	}
}
