/*
 * Builds one clickable, hoverable text button from a font at start, spins it every frame, and
 * tints it with colour fades on click, hover enter and hover exit.
 */
using UnityEngine;

public class SingleCharacter : MonoBehaviour
{
    public UIFont font;

    private UIMutableText txt;

 public SingleCharacter()
 {
 }

 private void Start()
    {
        // Expects a UISpriteManager on the same GameObject, since the result is used with no null
        // check.
        UISpriteManager manager = GetComponent(typeof(UISpriteManager)) as UISpriteManager;
        txt = manager.AddSpriteTextButton("CLICK  ME", font, new Vector2(250, 200), new Vector2(1,1), Click);
        txt.MakeHover(Enter, Exit);
        txt.Activate(1);
        Debug.Log(txt.World);
    }

    public void Update()
    {
        // The angle grows 30 degrees per second about y and z, so at 3 s the rotation is (0, 90,
        // 90).
        txt.rotation = Quaternion.Euler(0, 30 * Time.time, 30 * Time.time);
    }

    public void Click(int i)
    {
        txt.FadeColor(Color.red, 0.5f);
    }

    public void Enter(UINode n)
    {
        n.FadeColor(new Color(1, 0.75f, 0.75f, 1), 0.5f);
    }

    public void Exit(UINode n)
    {
        n.FadeColor(Color.white, 0.5f);
    }
}
