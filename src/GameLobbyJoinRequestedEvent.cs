/*
 * Read-only wrapper over a Steam lobby join request, exposing the lobby ID and the friend ID from
 * the raw struct.
 */
using Steamworks;


public class GameLobbyJoinRequestedEvent
{
	private GameLobbyJoinRequested_t backingEv;

	internal GameLobbyJoinRequestedEvent(GameLobbyJoinRequested_t pParam)
	{
		this.backingEv = pParam;
	}

	public CSteamID LobbyID
	{
		get { return backingEv.m_steamIDLobby; }
	}

	public CSteamID FriendID
	{
		get { return backingEv.m_steamIDFriend; }
	}
}
