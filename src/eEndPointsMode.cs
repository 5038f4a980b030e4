/// <summary>
/// Enums.
/// </summary>

public enum eEndPointsMode
{
	/// <summary>
	/// The AUTO.
	/// </summary>
	AUTO,
	/// <summary>
	/// The AUT o CLOSED.
	/// </summary>
	AUTOCLOSED,
	/// <summary>
	/// The EXPLICIT.
	/// </summary>
	EXPLICIT
}
