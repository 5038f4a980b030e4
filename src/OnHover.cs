/// <summary>
/// A hover enter or exit handler; it receives the node that owns the handler.
/// </summary>
public delegate void OnHover(UINode node);
