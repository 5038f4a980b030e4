/// <summary>
/// What a UISprite's per-frame update is animating.
/// </summary>
public enum FadeState {
  None,
  Alpha,
  Phase,
  Color
}
