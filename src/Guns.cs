using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ship's guns: their types, the mounts they go on, their icons, and whether this level's
/// loadout is Tesla guns only.
/// </summary>
public static class Guns
{
	/// <summary>"gun" + the name is the gun's Strings key.</summary>
	public enum Type
	{
		Gatling,
		SuperGatling,
		Cannon,
		SuperCannon,
		Lightning,
		SuperLightning,
		Rocket,
		SuperRocket
	}

	public enum Location
	{
		Bow,
		Port,
		Starboard,
		Aft
	}

	private static Dictionary<Type, Texture2D> icons;

	/// <summary>Blank 64 x 64 placeholders: the icon art is missing.</summary>
	public static Dictionary<Type, Texture2D> GunIcon {
		get {
			if (icons == null) {
				icons = new Dictionary<Type, Texture2D>();
				foreach (Type t in System.Enum.GetValues(typeof(Type))) {
					Texture2D icon = new Texture2D(64, 64);
					icon.name = "gun" + t + " icon";
					icons[t] = icon;
				}
			}
			return icons;
		}
	}

	/// <summary>True when every mount of the loaded level's loadout holds a Tesla gun.</summary>
	public static bool AllTesla {
		get {
			if (Campaign.Instance == null)
				return false;
			foreach (Type t in Campaign.Instance.GetGuns(Application.loadedLevelName).Values) {
				if (t != Type.Lightning && t != Type.SuperLightning)
					return false;
			}
			return true;
		}
	}
}
