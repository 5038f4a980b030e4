/*
 * Decides on start whether to show a fading upsell splash or go straight to the menu scene. While
 * show is set, OnGUI draws the splash with buy, bought and proceed buttons. LoadMenu sets loading
 * at once, which greys out the proceed button. It then waits until the menu scene can be streamed,
 * hides the splash, disables this component and loads the menu.
 */
using UnityEngine;
using System.Collections;

public class Upsell : MonoBehaviour
{
	public Texture2D upsellScreen;
	public GUISkin skin;
	public Rect buyButton;
	public Rect proceedButton;
	public Rect boughtButton;

	bool show;
	bool loading;
	float fade;
	
	IEnumerator Start ()
	{
		if (DistributionConfig.ShowUpsellSplash) {
			if (MuseBase.MuseGames.User != null) {
			}

			// Players who own the full version, or builds using modular purchase, skip the splash.
			// Without a game record (offline) the full version is not owned.
			MuseBase.MuseGames.GameInfo game = MuseBase.MuseGames.Game;
			if ((DistributionConfig.NetworkEnabled && game != null &&
				game.FullVersionPurchased) ||
				DistributionConfig.ModularPurchase) 
			{
				show = false;
				StartCoroutine (LoadMenu ());
				yield break;
			}

			// After a half-second pause, fade grows by frame time, reaching 1 after about one
			// second.
			yield return new WaitForSeconds (0.5f);
			show = true;
			while (fade < 1.0f) {
				fade += Time.deltaTime;
				yield return 0;
			}
		} else {
			show = false;
			StartCoroutine (LoadMenu ());
		}
	}
	
	void OnGUI ()
	{
		if (show) {
			GUI.skin = skin;
			
			// The full-screen backdrop uses alpha fade*2, so it is fully opaque once fade reaches
			// 0.5, before the centred image has finished fading in.
			GUI.color = new Color (0.0f, 0.0f, 0.0f, fade * 2);
			Rect rect = new Rect (0, 0, Screen.width, Screen.height);
			GUI.DrawTexture (rect, upsellScreen);
			
			GUI.color = new Color (1.0f, 1.0f, 1.0f, fade);
	        rect = new Rect((Screen.width - upsellScreen.width) * 0.5f, 
					(Screen.height - upsellScreen.height) * 0.5f,
					upsellScreen.width, upsellScreen.height);
	        GUI.BeginGroup(rect);
	        rect = new Rect(0, 0, upsellScreen.width, upsellScreen.height);
	        GUI.DrawTexture(rect, upsellScreen);

			if (GUI.Button (buyButton, "", "BuyButton")) {
				DistributionConfig.OpenStore ();
			}

			if (DistributionConfig.SerialRegistrationEnabled && 
				GUI.Button (boughtButton, "", "BoughtButton")) 
			{
				StartCoroutine (LoadMenu ());
			}
			
			GUI.enabled = !loading;
			if (GUI.Button (proceedButton, "> or continue to the lite version <", "ProceedButton")) {
				StartCoroutine (LoadMenu ());
			}
			
			GUI.EndGroup ();
		}
	}
	
	IEnumerator LoadMenu ()
	{
		loading = true;

		while (!Application.CanStreamedLevelBeLoaded ("menu")) {
			yield return 0;
		}
		
		show = false;
		enabled = false;
		Application.LoadLevel ("menu");
	}
}
