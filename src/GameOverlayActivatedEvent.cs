/*
 * Read-only wrapper over a Steam overlay open or close callback.
 */
using Steamworks;


public class GameOverlayActivatedEvent
{
	private GameOverlayActivated_t backingEv;

	internal GameOverlayActivatedEvent(GameOverlayActivated_t pParam)
	{
		this.backingEv = pParam;
	}

	public bool OverlayActive
	{
		// Any nonzero flag counts as active.
		get { return backingEv.m_bActive != 0; }
	}
}
