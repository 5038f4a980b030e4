/*
 * Keeps one persistent instance, and any later copy destroys its own GameObject. In a networked
 * browser build, the instance asks the page to send back its escaped window location.
 * SetInviteCode stores the text after '#' as the invite code. When one is present, it waits until
 * "lobby" can be streamed, then loads it.
 */
using UnityEngine;
using System.Collections;

public class InviteCodeHandler : MonoBehaviour {
	
	static InviteCodeHandler Instance = null;
	static public string inviteCode = "";
	static public string windowLocation = "";
	
	void Awake() {
		if (Instance != null && Instance != this) {
			Destroy(this.gameObject);
		} else if (Instance == null) {
			Instance = this;
			if(DistributionConfig.NetworkEnabled && !MuseConfig.IsStandalone) {
				if (Application.absoluteUrl.StartsWith("http")) {
					// SendMessage targets objects by name, so the reply reaches SetInviteCode only
					// on a GameObject named InviteCodeHandler.
					Application.ExternalEval("mesa.MesaLauncher.sendMessageToUnity('InviteCodeHandler', 'SetInviteCode', escape(window.location));");
				} else {
					Application.ExternalEval("GetUnity().SendMessage('InviteCodeHandler', 'SetInviteCode', escape(window.location));");
				}
			}
			GameObject.DontDestroyOnLoad(this.gameObject);
		}
	}
	
	public IEnumerator  SetInviteCode(string urlEscaped) {
		// It's necessary to unescape the URL
		string url = WWW.UnEscapeURL(urlEscaped);
		// Get invite code from URL
		int index = url.IndexOf("#");
		// With "page#abc", inviteCode is "abc" and windowLocation "page".
		if (index >= 0) {
			inviteCode = url.Substring(index+1);
			windowLocation = url.Substring(0, index);
		} else {
			windowLocation = url;
		}
		if (inviteCode != "") {
			while (!Application.CanStreamedLevelBeLoaded("lobby")) yield return 0;
			// Go to the lobby
			Application.LoadLevel("lobby");
		}
	}
	
}
