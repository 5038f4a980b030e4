/*
 * Turns Steam persona, overlay and lobby-join callbacks, delivered through the overridden base
 * methods, into C# events, wrapping each raw struct in an event object for subscribers.
 */
using Steamworks;


public class CSUserCallbackAdapter : UserCallbackAdapter
{
	public event PersonaChangeHandler PersonaChanged;
	public event GameOverlayActivatedHandler GameOverlayActivated;
	public event GameLobbyJoinRequestedHandler GameLobbyJoinRequested;

	/// <inheritdoc />
	public override void OnPersonaStateChange(PersonaStateChange_t pParam)
	{
		// Reading the event into a local first means a handler removed after the null check cannot
		// cause a null call.
		PersonaChangeHandler theCallback = this.PersonaChanged;
		if (theCallback != null)
			theCallback(new PersonaChangeEvent(pParam));
	}
	// 02 called when the Steam overlay is activated or closed
	/// <inheritdoc />
	public override void OnGameOverlayActivated(GameOverlayActivated_t pParam)
	{
		GameOverlayActivatedHandler theCallback = this.GameOverlayActivated;
		if (theCallback != null)
			theCallback(new GameOverlayActivatedEvent(pParam));
	}
	/// <inheritdoc />
	public override void OnGameLobbyJoinRequested (GameLobbyJoinRequested_t pParam)
	{
		GameLobbyJoinRequestedHandler theCallback = this.GameLobbyJoinRequested;
		if (theCallback != null)
			theCallback(new GameLobbyJoinRequestedEvent(pParam));
	}
}
