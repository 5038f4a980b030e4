using UnityEngine;

/// <summary>
/// The size part of UISprite: its quad's local corners and the mapping of the UI's screen space
/// (pixels, origin at the top left, y down) into the manager's mesh.
/// </summary>
public partial class UISprite {
  /// <summary>
  /// The corners are the sprite's pixel size centred on the node's origin, so World puts the
  /// centre at position. The mesh's zero is the screen centre, y up, one unit per pixel.
  /// </summary>
  private void CalculateSize() {
    float halfW = theSprite == null ? 0 : theSprite.pWidth * 0.5f;
    float halfH = theSprite == null ? 0 : theSprite.pHeight * 0.5f;
    vUL = new Vector3(-halfW, -halfH, 0);
    vLL = new Vector3(-halfW, halfH, 0);
    vLR = new Vector3(halfW, halfH, 0);
    vUR = new Vector3(halfW, -halfH, 0);

    xZero = Screen.width * 0.5f;
    yZero = Screen.height * 0.5f;
    ratio = 1f;
    screenMatrix = Matrix4x4.TRS(new Vector3(-xZero * ratio, yZero * ratio, 0), Quaternion.identity, new Vector3(ratio, -ratio, 1));
  }
}
