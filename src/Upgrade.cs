using UnityEngine;

/// <summary>
/// A reward for finishing a level: guns of one type or armor, count of them. name is the level it
/// came from.
/// </summary>
[System.Serializable]
public class Upgrade
{
	public UpgradeType type;
	public Guns.Type gun;
	public int count;
	public string name;

	/// <summary>A loadout for trying the customizer out: one of each super gun and some armor.</summary>
	public static Upgrade[] TestLoadout = new Upgrade[] {
		new Upgrade { type = UpgradeType.Gun, gun = Guns.Type.SuperGatling, count = 1 },
		new Upgrade { type = UpgradeType.Gun, gun = Guns.Type.SuperCannon, count = 1 },
		new Upgrade { type = UpgradeType.Gun, gun = Guns.Type.SuperLightning, count = 1 },
		new Upgrade { type = UpgradeType.Gun, gun = Guns.Type.SuperRocket, count = 1 },
		new Upgrade { type = UpgradeType.Armor, count = 2 }
	};
}
