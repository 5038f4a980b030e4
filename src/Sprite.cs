/*
 * Holds one rectangle of a texture in two forms: normalized UV bounds, and its width and height in
 * pixels. It also exposes the four UV corners.
 */
using UnityEngine;

[System.Serializable]
public class Sprite {
  public float xMin;
  public float yMin;
  public float xMax;
  public float yMax;

  public float width;
  public float height;

  /// <summary>
  /// Divides every coordinate by one side length, for square textures. For example (0, 0, 256, 128)
  /// on 512 gives UV 0 to 0.5 by 0 to 0.25, while width and height stay 256 and 128 pixels.
  /// </summary>
  public Sprite(float x1, float y1, float x2, float y2, float pixelArea) {
    width = x2 - x1;
    height = y2 - y1;
    xMin = x1 / pixelArea;
    yMin = y1 / pixelArea;
    xMax = x2 / pixelArea;
    yMax = y2 / pixelArea;
  }

  /// <summary>
  /// Non-square variant: x values are divided by pixelW and y values by pixelH.
  /// </summary>
  public Sprite(float x1, float y1, float x2, float y2, float pixelW, float pixelH) {
    width = x2 - x1;
    height = y2 - y1;
    xMin = x1 / pixelW;
    yMin = y1 / pixelH;
    xMax = x2 / pixelW;
    yMax = y2 / pixelH;
  }

  /// <summary>
  /// Upper corners take yMax and lower corners take yMin.
  /// </summary>
  public Vector2 uvUL {
    get {
      return new Vector2(xMin, yMax);
    }
  }

  public Vector2 uvLL {
    get {
      return new Vector2(xMin, yMin);
    }
  }

  public Vector2 uvLR {
    get {
      return new Vector2(xMax, yMin);
    }
  }

  public Vector2 uvUR {
    get {
      return new Vector2(xMax, yMax);
    }
  }

  public float pWidth {
    get {
      return width;
    }
  }

  public float pHeight {
    get {
      return height;
    }
  }
}
