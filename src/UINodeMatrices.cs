using UnityEngine;

/// <summary>
/// The transform part of UINode: a node starts at the origin with scale one and no rotation, and
/// its world transform is its parent's world transform times its own local one.
/// </summary>
public abstract partial class UINode {
  protected UINode() {
    _localScale = Vector3.one;
    _localRotation = Quaternion.identity;
    worldScale = Vector2.one;
    worldRotation = Quaternion.identity;
    localToWorldMatrix = Matrix4x4.identity;
    worldToLocalMatrix = Matrix4x4.identity;
  }

  /// <summary>
  /// Recomputes the world matrix, position, rotation and scale from the local values and the
  /// parent's, then lets the node react through OnTransform.
  /// </summary>
  public void UpdateMatrices() {
    Matrix4x4 local = Matrix4x4.TRS(_localPosition, _localRotation, _localScale);
    if (parent != null) {
      localToWorldMatrix = parent.World * local;
      worldRotation = parent.rotation * _localRotation;
      worldScale = Vector2.Scale(parent.scale, _localScale);
    }
    else {
      localToWorldMatrix = local;
      worldRotation = _localRotation;
      worldScale = _localScale;
    }
    worldPosition = localToWorldMatrix.MultiplyPoint3x4(Vector3.zero);
    worldToLocalMatrix = localToWorldMatrix.inverse;
    OnTransform();
  }
}
