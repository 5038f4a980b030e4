/*
 * Enemy type name strings, plus the base speed that flyers multiply by.
 */
using UnityEngine;

public class EnemyConstants {
	public const string Frigate = "PirateFrigate";
	public const string Ace = "PirateAce";
	public const string Duster = "PirateDuster";
	public const string Gunship = "PirateGunship";
	public static float BaseSpeed = 90f;
}
