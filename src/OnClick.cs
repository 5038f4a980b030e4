/// <summary>
/// A sprite button's click handler; index is the array index of the sprite that was hit.
/// </summary>
public delegate void OnClick(int index);
