using UnityEngine;
using MuseBase.Multiplayer.Unity;

/// <summary>
/// Pauses the game while the cursor is free: Escape frees it, and the game's windows lock it
/// again. Offline a paused game stands still (timeScale 0). Every object hears DidPause(bool) when
/// the state changes.
/// </summary>
public class LockCursor : MonoBehaviour
{
	/// <summary>The level starts paused, with the cursor free.</summary>
	public static bool InitialPause;

	bool paused;

	void Start() {
		Screen.lockCursor = !InitialPause;
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape))
			Screen.lockCursor = false;
		if (paused == !Screen.lockCursor)
			return;
		paused = !Screen.lockCursor;
		if (!MuseMultiplayerGame.IsNetworkGame)
			Time.timeScale = paused ? 0f : 1f;
		foreach (GameObject go in FindObjectsOfType(typeof(GameObject)))
			go.SendMessage("DidPause", paused, SendMessageOptions.DontRequireReceiver);
	}

	void OnDisable() {
		Time.timeScale = 1f;
	}
}
