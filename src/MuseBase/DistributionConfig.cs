// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

/// <summary>
/// What this distribution of the game is: the standalone Steam build, online, with the upsell
/// splash, the full version sold as one item, and no serial registration.
/// </summary>
public static class DistributionConfig
{
	public static bool IsSteam { get { return true; } }
	public static bool NetworkEnabled { get { return true; } }
	public static bool ShowUpsellSplash { get { return true; } }
	public static bool ModularPurchase { get { return false; } }
	public static bool SerialRegistrationEnabled { get { return false; } }
	/// <summary>The full version is bought, never assumed.</summary>
	public static bool DefaultFullVersion { get { return false; } }

	public static int VersionNumber { get { return 12; } }
	public static string BuildNumber { get { return "12"; } }
	public static string MuseStoreUrl { get { return MuseConfig.StoreUrl; } }

	public static void OpenStore()
	{
		Application.OpenURL(MuseStoreUrl);
	}

	/// <summary>The store page of the full version.</summary>
	public static void OpenUpgrade()
	{
		Application.OpenURL(MuseStoreUrl + "?item=" + ItemsManager.FullVersion);
	}
}
