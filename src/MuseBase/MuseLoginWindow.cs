// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;
using MuseBase;

/// <summary>
/// The sign-in button of the menus and its window: a name, signed in through the online service;
/// success is sent to this object as OnLoginSuccess. The button shows while showLoginButton is set
/// and nobody is signed in.
/// </summary>
public class MuseLoginWindow : MonoBehaviour
{
	public bool showLoginButton = true;

	private MuseWindow window = new MuseWindow(new Rect(0, 0, 300, 140));
	private string userName;
	private string problem = "";

	void Awake()
	{
		window.Function = LoginWindow;
		window.Horizontal = MuseWindow.Position.Center;
		window.Vertical = MuseWindow.Position.Center;
		window.Close();
	}

	void OnGUI()
	{
		GUI.skin = MuseWinSettings.PrimarySkin;
		if (showLoginButton && MuseGames.User == null && !window.IsOpen) {
			if (GUI.Button(new Rect(Screen.width - 110, 5, 100, 24), "Sign in")) {
				userName = UserData.LocalUser != null ? UserData.LocalUser.PersonaName : "";
				problem = "";
				window.Open();
			}
		}
		window.UpdatePosition();
		window.Draw();
	}

	private void LoginWindow(int id)
	{
		GUILayout.Label("Name");
		userName = GUILayout.TextField(userName ?? "");
		if (problem.Length > 0)
			GUILayout.Label(problem);
		GUILayout.BeginHorizontal();
		if (GUILayout.Button(Strings.cancel)) {
			window.Close();
		}
		if (GUILayout.Button("Sign in")) {
			if (userName.Trim().Length == 0 || userName.Contains(" ")) {
				problem = "A name of one word, please.";
			}
			else if (MuseGames.Login(userName.Trim()) == null) {
				problem = "Could not sign in.";
			}
			else {
				window.Close();
				SendMessage("OnLoginSuccess", SendMessageOptions.DontRequireReceiver);
			}
		}
		GUILayout.EndHorizontal();
	}
}
