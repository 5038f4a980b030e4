/// <summary>
/// Lists six strafe movement patterns, numbered implicitly from Circular = 0 to Flank = 5.
/// </summary>
public enum StrafeMode
{
	Circular,
	Triangular,
	Vertical,
	Line,
	CounterCircular,
	Flank
}
