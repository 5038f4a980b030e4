// * Wrap mode.

public enum eWrapMode
{
	/// <summary>
	/// Clamps between the first and last nodes and constantly replays.
	/// </summary>
	ONCE,
	/// <summary>
	/// Wraps the sequence around from end to start to end and so on until stopped.
	/// </summary>
	LOOP
}
