/*
 * Describes a bitmap font as a material plus per-character glyph data. The glyphs are stored in a
 * table indexed directly by character code, so each lookup is a single array access. Unknown
 * characters and digit values of 10 or more fall back to an empty, zero-bearing glyph. Bearings
 * returned for layout have the font-wide kerning added.
 */
using UnityEngine;
using System;

[System.Serializable]
public class UIFont : ScriptableObject {
  /// <summary>
  /// Offset from a digit value to its character code, so 7 maps to '7'.
  /// </summary>
  private const int integerOffset = 48;

  public Material material;
  public UIChar[] characters;
  public int arraySize;

  public float fontHeight;
  public bool normalLayering = true;
  public float kerning = -19;

  public UIFont(string nam, bool normalLayer, float fHeight, float kern, UIChar[] chars) {
    kerning = kern;
    fontHeight = fHeight;
    name = nam;
    this.Initialize(normalLayer, chars);
  }

  /// <summary>
  /// Zero-area glyph at the UV origin with a 1 by 1 divisor; it fills every slot that no real glyph
  /// occupies.
  /// </summary>
  public static readonly UIChar nullChar = new UIChar('\0', 0, 0, 0, 0, 1, 1, 0, 0);

  /// <summary>
  /// Builds the table in two passes. The first finds the highest code and sizes the table as
  /// maxChar + 1, for example 123 entries when 'z' is highest. The second fills every entry with
  /// nullChar, then writes each glyph at its code. A later duplicate code overwrites an earlier
  /// one, and an empty input leaves a single nullChar entry.
  /// </summary>
  protected void Initialize(bool normalLayer, UIChar[] chars) {
    normalLayering = normalLayer;
    characters = chars;
    int maxChar = 0;
    foreach (UIChar u in chars) {
      if (u.Character > maxChar)
        maxChar = u.Character;
    }
    arraySize = maxChar + 1;
    characters = new UIChar[arraySize];
    int i;
    for (i = 0; i < arraySize; i++) {
      characters[i] = nullChar;
    }
    foreach (UIChar u in chars) {
      characters[u.Character] = u;
    }
  }

  public int CharLength() {
    return characters.Length;
  }

  /// <summary>
  /// Codes at or past arraySize return nullChar instead of indexing out of range.
  /// </summary>
  public UIChar Character(char car) {
    if (car < arraySize)
      return characters[car];
    return nullChar;
  }

  /// <summary>
  /// Only values below 10 are looked up; 10 or more logs a message and yields nullChar.
  /// </summary>
  public UIChar Integer(int val) {
    if (val < 10)
      if (val + integerOffset < arraySize)
        return characters[val + integerOffset];
      else
        return nullChar;
    Debug.Log("Integer Character Parsing fail, integer too large");
    return nullChar;
  }

  public bool NormalLayering { get { return normalLayering; } }
  public virtual Material SharedMaterial { get { return material; } }
  public virtual float FontHeight { get { return fontHeight; } }

  /// <summary>
  /// Kerning is added to both sides, so with the default of -19 each character's total advance
  /// shrinks by 38 units.
  /// </summary>
  public float charLeftBearing(char car) { return Character(car).leftBearing + kerning; }
  public float charRightBearing(char car) { return Character(car).rightBearing + kerning; }
}

/// <summary>
/// Glyph record: its UV rectangle, built from pixel bounds on a pW by pH texture, plus the spacing
/// added before and after it.
/// </summary>
[System.Serializable]
public class UIChar {
  public char character;
  public Sprite uvSprite;
  public float leftBearing;
  public float rightBearing;

  public UIChar(char c, float x1, float y1, float x2, float y2, float pW, float pH, float left, float right) {
    character = c;
    uvSprite = new Sprite(x1, y1, x2, y2, pW, pH);
    leftBearing = left;
    rightBearing = right;
  }

  public char Character { get { return character; } }
  public float LeftBearing { get { return leftBearing; } }
  public float RightBearing { get { return rightBearing; } }
  public Sprite UVSprite { get { return uvSprite; } }
}
