using System;
using System.Runtime.InteropServices;

/// <summary>
/// The player's Steam achievements and the stats behind them. Instance is there while Steam runs
/// and has read the user's stats; without it every call does nothing.
/// </summary>
public class Achievements
{
	private static Achievements instance;
	private readonly ISteamUserStats stats;

	private Achievements(ISteamUserStats stats) {
		this.stats = stats;
	}

	public static Achievements Instance {
		get {
			if (!SteamFacade.Instance.Initialized) {
				instance = null;
			} else if (instance == null) {
				ISteamUserStats s = steam_wrap.SteamUserStats();
				if (s != null && s.RequestCurrentStats())
					instance = new Achievements(s);
			}
			return instance;
		}
	}

	public static void Unlock(string achievement) {
		Achievements a = Instance;
		if (a == null)
			return;
		a.stats.SetAchievement(achievement);
		a.stats.StoreStats();
	}

	/// <summary>
	/// Adds count to the stat that counts toward an achievement; Steam unlocks the achievement
	/// when the stat reaches the bound set for it there.
	/// </summary>
	public static void Advance(string achievement, string stat, int count) {
		Achievements a = Instance;
		if (a == null)
			return;
		IntPtr value = Marshal.AllocHGlobal(sizeof(int));
		try {
			Marshal.WriteInt32(value, 0);
			a.stats.GetStat(stat, new SWIGTYPE_p_int(value, false));
			a.stats.SetStat(stat, Marshal.ReadInt32(value) + count);
			a.stats.StoreStats();
		} finally {
			Marshal.FreeHGlobal(value);
		}
	}
}
