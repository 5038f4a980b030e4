/// <summary>Where the player camera sits: in the player's eyes or behind the player.</summary>
public enum PointOfView
{
	First,
	Third
}
