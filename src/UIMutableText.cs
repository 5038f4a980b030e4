/*
 * Lays out a string on a fixed pool of sprites, one per character, using the font's bearings,
 * kerning and glyph widths. A line break restarts at x = 0 and moves y by one font height. Slots
 * past the text are blanked, and the widest line becomes the width.
 */
using UnityEngine;
using System.Collections;

public class UIMutableText : UIGroup {
  /// <summary>
  /// Same array that was passed to the base group at construction.
  /// </summary>
  public UISprite[] Sprites;

  private UIFont font;
  private int materialID;
  private float width;
  private Color theColor;

  private string content;
  private bool wordWrap = false;
  private ArrayList words;
  private float lineLength;
  private int depth;


  public UIMutableText(UISprite[] setSprites, UIFont setFont, Vector2 setPosition, Vector2 setSize, int setMatID)
    : base(setSprites) {
    Sprites = setSprites;
    font = setFont;
    position = setPosition;
    scale = setSize;
    materialID = setMatID;
  }

  public Color SetColor {
    get {
      return theColor;
    }
    set {
      theColor = value;
      for (int i = 0; i < subnodes.Length; i++) {
        ((UISprite)subnodes[i]).AssignColor(theColor);
      }
    }
  }

  public float Width { get { return width * scale.x; } }

  public void SetText (string text)
  {
    content = text;
    Vector2 tmpVector = Vector2.zero;
    float maxWidth = 0;
    // Walks every sprite rather than every character, so characters beyond the pool are not shown
    // and leftover sprites are cleared.
    for (int i = 0; i < subnodes.Length; i++) {
      if (i < content.Length) {
        // The newline itself still takes a slot, and its font entry is placed at the start of the
        // new line.
        if (content [i] == '\n') {
          tmpVector = new Vector2 (0, tmpVector.y + font.FontHeight);
        }
        tmpVector += new Vector2 (font.charLeftBearing (content [i]), 0);
      }
      UISprite sprite = null;
      if (font.NormalLayering)
        sprite = subnodes [i] as UISprite;
      else
        sprite = subnodes [subnodes.Length - 1 - i] as UISprite;
      if (sprite != null) {
        sprite.localPosition = tmpVector;
        // Resets any per-sprite rotation so the glyphs line up with the group.
        sprite.localRotation = Quaternion.identity;
        if (i < content.Length) {
          sprite.SwapTextSprite (font.Character (content [i]).UVSprite, tmpVector, new Vector2 (1, 1));
        } else {
          // A zero-size sprite blanks the slot.
          sprite.SwapTextSprite (SpriteList.Null, Vector2.zero, Vector2.zero);
        }
      }
      // The advance is glyph pixel width plus right bearing plus kerning. With zero bearings,
      // kerning of -5 and a 30-pixel glyph, the left and right sides add -10, so the pen moves 20.
      if (i < content.Length)
        tmpVector += new Vector2 (font.Character (content [i]).UVSprite.pWidth + font.charRightBearing (content [i]), 0);
      // Checked after every slot, so the width covers the widest line.
      if (tmpVector.x > maxWidth)
        maxWidth = tmpVector.x;
    }
    width = maxWidth;
  }
}
