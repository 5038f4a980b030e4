/*
 * Wraps a Steam persona state change, exposing the 64-bit ID of the account it concerns and one
 * boolean per bit of its change-flag field.
 */
using Steamworks;


public class PersonaChangeEvent
{
	private PersonaStateChange_t backingEv;

	internal PersonaChangeEvent(PersonaStateChange_t pParam)
	{
		this.backingEv = pParam;
	}

	public ulong AccountIDLong
	{
		// Subscribers such as SteamUserData compare this with their stored ID to ignore other
		// accounts.
		get { return backingEv.m_ulSteamID; }
	}

	public bool ChangedName
	{
		// Each property masks m_nChangeFlags with one EPersonaChange value, so several can be true
		// at once: flags carrying both the name and avatar bits make ChangedName and ChangedAvatar
		// true together.
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeName) != 0; }
	}

	public bool ChangedStatus
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeStatus) != 0; }
	}

	public bool CameOnline
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeComeOnline) != 0; }
	}

	public bool WentOffline
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeGoneOffline) != 0; }
	}

	public bool ChangedGamePlayed
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeGamePlayed) != 0; }
	}

	public bool ChangedGameServer
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeGameServer) != 0; }
	}

	public bool ChangedAvatar
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeAvatar) != 0; }
	}

	public bool ChangedJoinedSource
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeJoinedSource) != 0; }
	}

	public bool ChangedLeftSource
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeLeftSource) != 0; }
	}

	public bool ChangedRelationship
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeRelationshipChanged) != 0; }
	}

	public bool ChangedNameFirstSet
	{
		get { return (backingEv.m_nChangeFlags & (int) EPersonaChange.k_EPersonaChangeNameFirstSet) != 0; }
	}
}
