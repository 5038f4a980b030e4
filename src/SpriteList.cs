/*
 * Shared sprite rectangles: Null has zero size and blanks unused text slots, and Radar spans the
 * full 512 by 512 area.
 */
using UnityEngine;

public static class SpriteList {
  public static Sprite Null = new Sprite(0f, 0f, 0f, 0f, 512f);
  public static Sprite Radar = new Sprite(0f, 0f, 512f, 512f, 512f);
}
