using UnityEngine;

public partial class HUD
{
    /// <summary>
    /// The in-game windows: radar, part dials, distance and cargo, and the pause window while the
    /// game is paused (the cursor is free).
    /// </summary>
    void DrawGameDisplay()
    {
        radar.Draw();
        statusWindow.Draw();
        distanceWindow.Draw();
        cargoWindow.Draw();
        if (!Screen.lockCursor)
        {
            pauseWindow.Draw();
        }
    }
}
