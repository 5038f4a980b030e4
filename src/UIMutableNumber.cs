/*
 * Shows an integer, optionally with a decimal point, using one sprite per character slot.
 * SetupInteger turns the value into a right-aligned row of glyphs. SetInteger then places the
 * sprites left to right by each glyph's bearings and width, and records the total width. Slots
 * come from the sprite array, so a value needing more characters than sprites loses its leftmost
 * digits.
 */
using UnityEngine;

public class UIMutableNumber : UIGroup {
  private UIFont font;
  private int materialID;
  private float width;
  private Color theColor;

  private int intVal;
  private int decPoint;
  private UIChar[] chars;
  private bool positive = true;

  public UIMutableNumber(UISprite[] setSprites, UIFont setFont, Vector2 setPosition, Vector2 setSize, int setMatID)
    : base(setSprites) {

    font = setFont;
    position = setPosition;
    scale = setSize;
    materialID = setMatID;
    // One glyph per sprite slot, filled by SetupInteger.
    chars = new UIChar[setSprites.Length];
  }

  /// <summary>
  /// Works from the rightmost slot (i = 0) leftward, peeling off one digit per slot, and the slot
  /// at index decPoint gets '.'. Once the value is used up and the required zeros are drawn, one
  /// slot takes '-' for negatives or a blank, and negs then blanks the rest. With 4 slots, 123 at
  /// dec 0 gives blank, '1', '2', '3', and -5 at dec 0 gives blank, blank, '-', '5'.
  /// </summary>
  private void SetupInteger(int val, int dec) {
    decPoint = dec;
    if (val < 0) {
      positive = false;
      val = -val;
    }
    else
      positive = true;
    intVal = val;
    int tmp = intVal;
    int tmpLen = chars.Length;
    bool negs = false;
    for (int i = 0; i < tmpLen; i++) {
      if (!negs) {
        if (decPoint != 0 && decPoint == i) {
          chars[tmpLen - 1 - i] = font.Character('.');
        }
        else {
          int t;
          // A single-digit remainder is written whole, then tmp is zeroed so later slots are
          // treated as leading zeros.
          if (tmp < 10) {
            if (tmp == 0) {
              // Leading zeros just before and after the point are still drawn, so 5 with dec 2
              // shows "0.05"; with no point only the units zero is, so 0 shows "0".
              if ((decPoint == 0 ? 0 : decPoint + 1) < i) {
                negs = true;
                if (!positive)
                  chars[tmpLen - 1 - i] = font.Character('-');
                else
                  chars[tmpLen - 1 - i] = UIFont.nullChar;
              }
              else chars[tmpLen - 1 - i] = font.Integer(0);
            }
            else {
              chars[tmpLen - 1 - i] = font.Integer(tmp);
              tmp = 0;
            }
          }
          else {
            // Takes the lowest digit and shifts it off, so 123 gives t = 3 and tmp = 12.
            t = tmp % 10;
            tmp = (tmp - t) / 10;
            chars[tmpLen - 1 - i] = font.Integer(t);
          }
        }
      }
      else chars[tmpLen - 1 - i] = UIFont.nullChar;
    }
  }

  /// <summary>
  /// The pen starts at 0. Each slot moves right by its left bearing, places its glyph there, then
  /// advances by glyph width plus right bearing. Unlike UIMutableText, the font's kerning is not
  /// added here. With reversed layering the sprites are taken from the end of the array, so draw
  /// order flips while positions still run left to right.
  /// </summary>
  public void SetInteger(int val, int decimalPoint) {
    SetupInteger(val, decimalPoint);
    Vector2 tmpVector = new Vector2(0, 0);
    for (int i = 0; i < subnodes.Length; i++) {
      tmpVector += new Vector2(chars[i].LeftBearing, 0);
      UISprite sprite = null;
      if (font.NormalLayering)
        sprite = (UISprite)subnodes[i];
      else
        sprite = (UISprite)subnodes[subnodes.Length - 1 - i];
      if (sprite != null) {
        sprite.localPosition = tmpVector;
        sprite.SwapTextSprite(chars[i].UVSprite, tmpVector, new Vector2(1, 1));
      }
      tmpVector += new Vector2(chars[i].UVSprite.pWidth + chars[i].RightBearing, 0);
    }
    // Unscaled width; Width multiplies it by scale.x.
    width = tmpVector.x;
  }

  public Color SetColor {
    get {
      return theColor;
    }
    set {
      // Each child is cast to UISprite, so the group must hold only sprites.
      theColor = value;
      for (int i = 0; i < subnodes.Length; i++) {
        ((UISprite)subnodes[i]).AssignColor(theColor);
      }
    }
  }
  public float Width { get { return width * scale.x; } }
}
