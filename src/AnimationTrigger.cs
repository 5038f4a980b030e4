/// <summary>
/// What input plays an animation: any movement of its axes, a negative or positive value, or a
/// button going down.
/// </summary>
public enum AnimationTrigger
{
	OnAxis,
	OnAxisNegative,
	OnAxisPositive,
	OnAxisDown
}
