/*
 * Demo that fills a UISpriteManager on the same GameObject with three sprites at start. They are a
 * static sprite, a blinking button and a spinning button, and each button reacts to clicks.
 */
using UnityEngine;

public class TestMenu : MonoBehaviour
{
    UISpriteManager UI;

    UISprite Radar;
    UISprite Blinker;
    UISprite Rotater;

    public static TestMenu Menu;

    public TestMenu()
    {
    }

    private void  Awake()
    {
        // Set in Awake so the static Menu reference exists before any Start runs.
        Menu = this;
    }

    private void  Start()
    {
        UI = (UISpriteManager)gameObject.GetComponent(typeof(UISpriteManager));

        // Three slots must exist before slots 0 to 2 are filled and then read back from UISprites.
        UI.SetLength(3);
        UI.AddSprite(0, false, new Vector2(0, 0), new Vector2(1, 1), SpriteList.Radar);
        Radar = UI.UISprites[0];
        Radar.Activate(1);

        UI.AddSpriteButton(1, false, new Vector2(150, 0), new Vector2(1, 1), SpriteList.Radar, StopPhase);
        Blinker = UI.UISprites[1];
        Blinker.Depth = 2;
        Blinker.Activate(1);
        Blinker.PhaseAlpha(1);

        UI.AddSpriteButton(2, false, new Vector2(0, 0), new Vector2(1, 1), SpriteList.Radar, Kill);
        Rotater = UI.UISprites[2];
        Rotater.Depth = -1;
        Rotater.Activate(0);
    }

    private void Update()
    {
        // The angles grow with time, so at 2 s the rotation is (20, 200, 10) degrees.
        Rotater.rotation = Quaternion.Euler(10 * Time.time, 100 * Time.time, 5 * Time.time);
    }

    private void StopPhase(int id)
    {
        Debug.Log("I was clicked, will stop blinking");
        Blinker.FadeAlpha(1f, 1f);
    }

    private void Kill(int id)
    {
        Debug.Log("I was clicked, will deactivate");
        // Uses the id handed to the callback as the index into UISprites.
        UI.UISprites[id].Deactivate(1f);
    }
}
