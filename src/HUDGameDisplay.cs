public partial class HUD
{
    /// <summary>The in-game windows. The mission scene draws them with SpriteHUD and
    /// IcarusGameWindows, and HUD is in no scene, so this only lets HUD build.</summary>
    void DrawGameDisplay()
    {
    }
}
