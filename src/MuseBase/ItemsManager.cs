// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

/// <summary>
/// The store: items are bought on its page, outside the game; the service says what is owned.
/// </summary>
public static class ItemsManager
{
	/// <summary>The item that is the full version.</summary>
	public const int FullVersion = 0;

	public static void PurchaseItem(int itemId)
	{
		Application.OpenURL(DistributionConfig.MuseStoreUrl + "?item=" + itemId);
	}
}
