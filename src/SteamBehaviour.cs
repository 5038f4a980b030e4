using UnityEngine;

public class SteamBehaviour : MonoBehaviour 
{
	// Use this for initialization
	void Start()
	{
		Debug.Log("Starting SteamBehaviour ... ");

		// this component is entirely disabled if we are not on Steam.
		this.enabled = DistributionConfig.IsSteam;
		// Initialization failure quits the application instead of running without Steam.
		if (!this.enabled)
		{
			Debug.Log("Disabled. Terminating.");
			return;
		}

		bool initialized = SteamFacade.Instance.Initialize();
		if (!initialized)
		{
			Debug.Log("Big faulure! Cause: " + SteamFacade.Instance.ErrorMessage);
			this.enabled = false;
			Application.Quit();
			return;
		}

		SteamUserData.PopulateLocalUser();
		Debug.Log("User enabled: " + UserData.LocalUser.PersonaName);

		// start level load
		StartCoroutine(MuseConfig.Instance.LoadNextLevel());
	}


	private void Update()
	{
		// Runs every frame, but only while this component is enabled.
		SteamFacade.Instance.Tick();
	}

	private void OnApplicationQuit()
	{
		SteamFacade.Instance.ShutDown();
	}

}
