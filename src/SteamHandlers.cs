using Steamworks;

/// <summary>
/// Handlers of the events that CSUserCallbackAdapter and SteamFacade raise, each taking one event
/// object, as the resolver's handlers do.
/// </summary>
public delegate void PersonaChangeHandler(PersonaChangeEvent ev);
public delegate void GameOverlayActivatedHandler(GameOverlayActivatedEvent ev);
public delegate void GameLobbyJoinRequestedHandler(GameLobbyJoinRequestedEvent ev);
public delegate void AvatarUpdatedHandler(byte[] avatarImage);

namespace Steamworks
{
	// The namespace the Steam files import; the SWIG types themselves are global.
}
