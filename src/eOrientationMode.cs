/// <summary>
/// Orientation mode.
/// </summary>

public enum eOrientationMode
{
	/// <summary>
	/// Sets the target's rotation to the orientation on the node.
	/// </summary>
	NODE,
	/// <summary>
	/// Orients the target to the tangent of the curve.
	/// </summary>
	TANGENT
}
