/*
 * Base for every UI element. It keeps position, rotation and scale relative to an optional parent,
 * plus cached world values and matrices, a depth, an active flag, and click and hover callbacks.
 * Setting a world-space property converts it to local space through the parent, then calls
 * UpdateMatrices. Changing the parent recomputes the local values from the cached world ones.
 * Click and hover events bubble up through parents until one has a handler, and subclasses
 * override hooks for child bookkeeping, depth and transform changes.
 */
using UnityEngine;

public abstract partial class UINode {
  // Calculation matrix of tranform to world
  private Matrix4x4 localToWorldMatrix;
  private Matrix4x4 worldToLocalMatrix;

  protected UINode _parent;

  private int depth;

  protected bool active;

  private Vector2 worldPosition;
  private Vector2 worldScale;
  private Quaternion worldRotation;

  /// <summary>
  /// Handlers stay null until MakeHover or MakeButton sets them, and a null handler makes events
  /// bubble to the parent.
  /// </summary>
  protected OnHover onHoverEnter;
  protected OnHover onHoverExit;
  protected OnClick onClick;
  private Vector3 _localPosition;
  private Vector3 _localScale;
  private Quaternion _localRotation;

  public abstract void FixSize();
  public abstract void Remove ();

  public abstract void Activate(float fadeTime);
  public abstract void Deactivate(float fadeTime);

  public abstract void PhaseAlpha(float speed);
  public abstract void FadeAlpha(float target, float length);
  public abstract void FadeColor(Color target, float length);

  public int Depth {
    get {
      return depth;
    }
    set {
      // OnDepthChange runs after the store, so a group can copy the new value down to its
      // children.
      depth = value;
      OnDepthChange();
    }
  }

  public bool Active { get { return active; } }
  public bool isClickable {
    // Parsed as (active and has onClick) or (has a parent and the parent is clickable). So an
    // inactive child of an active clickable group still counts as clickable.
    get { return active && onClick != null || parent != null && parent.isClickable; }
  }
  public bool isHoverable {
    get {
      return (
        active && (onHoverEnter != null || onHoverExit != null)
        || parent != null && parent.isHoverable
        );
    }
  }

  public Vector2 position {
    get {
      return worldPosition;
    }
    set {
      // Converts world to local by subtracting only the parent's world position: a parent at (100,
      // 50) and a value of (150, 60) give a local position of (50, 10).
      if (parent != null)
        _localPosition = value - parent.position;
      else _localPosition = value;
      this.UpdateMatrices();
    }
  }

  public Vector2 localPosition {
    get {
      return _localPosition;
    }
    set {
      _localPosition = value;
      this.UpdateMatrices();
    }
  }

  public UINode parent {
    get {
      return _parent;
    }
    set {
      // Order matters: detach from the old parent, store the new one, rebuild the local values
      // against it, then register with it.
      if (_parent != null)
        _parent.RemoveChild(this);
     	_parent = value;
      UpdateParentage();
      if (_parent != null) {
        _parent.AddChild(this);
      }
		}
  }

  public Matrix4x4 World {
    get {
      return localToWorldMatrix;
    }
  }

  public Quaternion rotation {
    get {
      return worldRotation;
    }
    set {
      // Removes the parent's world rotation from the target rotation.
      if (parent != null)
        _localRotation = value * Quaternion.Inverse(parent.rotation);
      else _localRotation = value;
      this.UpdateMatrices();
    }
  }

  public Quaternion localRotation {
    get {
      return _localRotation;
    }
    set {
      _localRotation = value;
      this.UpdateMatrices();
    }
  }

  public Vector2 localScale {
    get {
      return _localScale;
    }
    set {
      _localScale = value;
      // Assigning a Vector2 to the Vector3 field leaves z at 0, so z is forced to 1 to keep the
      // scale matrix non-degenerate.
      _localScale.z = 1;
      this.UpdateMatrices();
    }
  }

  public Vector2 scale {
    get {
      return worldScale;
    }
    set {
      if (parent != null) {
        // Divides out the parent's world scale per axis: a parent at (2, 4) and a target of (1, 1)
        // give a local scale of (0.5, 0.25).
        _localScale = Vector2.Scale(new Vector2(1 / parent.scale.x, 1 / parent.scale.y), value);
        _localScale.z = 1;
      }
      else {
        _localScale = value;
        _localScale.z = 1;
      }
      this.UpdateMatrices();
    }
  }

  /// <summary>
  /// Hooks with empty defaults; UIGroup overrides them to keep its child list and children in step.
  /// </summary>
  protected virtual void OnTransform() {

  }

  protected virtual void OnDepthChange() {

  }

  protected virtual void AddChild(UINode child) {

  }

  protected virtual void RemoveChild(UINode child) {

  }

	// Adjusts the local to parent transform and local to world transform accordingly
	public void UpdateParentage ()
	{
    // Rebuilds the local values from the cached world position, rotation and scale so they
    // describe that placement under the current parent. The position goes through the inverse of
    // the parent's world matrix.
    if (parent != null) {
      localToWorldMatrix = worldToLocalMatrix.inverse;
      this._localPosition = parent.World.inverse.MultiplyPoint3x4(new Vector3(worldPosition.x, worldPosition.y, 0));
      _localRotation = Quaternion.Inverse(parent.rotation) * worldRotation;
      _localScale = Vector2.Scale(new Vector2(1 / parent.scale.x, 1 / parent.scale.y), worldScale);
      _localScale.z = 1;
    }
    else {
      localToWorldMatrix = worldToLocalMatrix.inverse;
      _localPosition = worldPosition;
      _localRotation = worldRotation;
      _localScale = worldScale;
      _localScale.z = 1;
    }
	}

  public virtual void MakeHover(OnHover hoverEnter, OnHover hoverExit) {
    this.onHoverEnter = hoverEnter;
    this.onHoverExit = hoverExit;
  }

  public virtual void MakeButton(OnClick onclick) {
    this.onClick = onclick;
  }

  /// <summary>
  /// A node with no handler of its own passes the click to the nearest ancestor that has one,
  /// keeping the original index i.
  /// </summary>
  public void DoClick(int i) {
    if (this.onClick != null) {
      this.onClick(i);
    }
    else if (this.parent != null) {
      this.parent.DoClick(i);
    }
  }

  /// <summary>
  /// The handler receives the node that owns it, which may be an ancestor rather than the node
  /// first hovered.
  /// </summary>
  public void DoHoverEnter() {
    if (this.onHoverEnter != null) {
      this.onHoverEnter(this);
    }
    else if (this.parent != null) {
      this.parent.DoHoverEnter();
    }
  }

  public void DoHoverExit() {
    if (this.onHoverExit != null) {
      this.onHoverExit(this);
    }
    else if (this.parent != null) {
      this.parent.DoHoverExit();
    }
  }
}
