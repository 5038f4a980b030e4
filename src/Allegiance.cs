/// <summary>The side a ship, plane or shot is on: the player's airship or the pirates.</summary>
public enum Allegiance
{
	Icarus,
	Pirate
}
