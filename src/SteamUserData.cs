/*
 * Builds the local user's data from Steam and keeps it current. The constructor copies the account
 * ID and persona name, subscribes to persona and avatar-resolver events and requests the avatar;
 * the finalizer unsubscribes. Handlers act only when the event's ID matches this user's, and a
 * failed lookup stores the exception and clears AvatarUrl.
 */
using System;
using UnityEngine;
using Steamworks;

public class SteamUserData : UserData
{
	private CSUserCallbackAdapter steamUserCallbacks;
	private Exception resolverException = null;

	protected CSUserCallbackAdapter SteamUserCallbacks
	{
		get { return steamUserCallbacks; }

		private set { steamUserCallbacks = value; }
	}

	public Exception ResolverException
	{
		get { return resolverException; }
		private set { resolverException = value; }
	}


	/// <summary>
	/// Takes the user from Steam, resolves their avatar, and follows their persona and avatar
	/// changes.
	/// </summary>
	public SteamUserData()
	{
		RawUser = new User();
		RawUser.UserId = SteamFacade.Instance.AccountIDLong;
		PersonaName = SteamFacade.Instance.PersonaName;
		SteamUserCallbacks = SteamFacade.Instance.UserCallbacks;
		SteamUserCallbacks.PersonaChanged += SteamPersonaChanged;
		SteamFacade.Instance.AvatarResolver.ErrorEncountered += ResolutionFailed;
		SteamFacade.Instance.AvatarResolver.AvatarResolved += AvatarResolved;
		DoAvatarResolution();
	}

	~SteamUserData()
	{
		SteamFacade.Instance.AvatarResolver.ErrorEncountered -= ResolutionFailed;
		SteamFacade.Instance.AvatarResolver.AvatarResolved -= AvatarResolved;

		SteamUserCallbacks.PersonaChanged -= SteamPersonaChanged;
		SteamUserCallbacks = null;
	}


	private void SteamPersonaChanged(PersonaChangeEvent ev)
	{
		if (ev.AccountIDLong == RawUser.UserId)
		{
			if (ev.ChangedName)
				PersonaName = SteamFacade.Instance.PersonaName;
			if (ev.ChangedAvatar)
				DoAvatarResolution();
		}
	}

	private void DoAvatarResolution()
	{
		// Returns at once; the URL arrives later through the resolver's AvatarResolved or
		// ErrorEncountered event.
		SteamFacade.Instance.AvatarResolver.ResolveAvatar(RawUser.UserId, SteamAvatarImageSizes.Medium);
	}

	private void ResolutionFailed(SteamResolverErrorEvent ev)
	{
		if (ev.AccountIDLong == RawUser.UserId)
		{
			Debug.Log(ev.Cause);
			ResolverException = ev.Cause;
			AvatarUrl = null;
		}
	}

	private void AvatarResolved(SteamAvatarResolutionEvent ev)
	{
		if (ev.AccountIDLong == RawUser.UserId)
		{
			Debug.Log(ev.Url);
			AvatarUrl = ev.Url;
		}
	}


	public static void PopulateLocalUser()
	{
		// Initializes Steam only if not done yet; on failure LocalUser is left as it was and the
		// exception carries SteamFacade's error message.
		if( SteamFacade.Instance.Initialized || SteamFacade.Instance.Initialize() )
			UserData.LocalUser = new SteamUserData();
		else
			throw new System.InvalidOperationException("Could not create Steam local user. Cause: " + 
				SteamFacade.Instance.ErrorMessage);
	}
}
