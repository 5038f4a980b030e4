/*
 * Composite node that owns an array of child nodes. It forwards transform updates, depth,
 * activation, removal, fades and size fixing to each child. Children join through their parent
 * setter, which calls AddChild here, and each add or remove builds a new array.
 */
using UnityEngine;
using System.Collections;

public class UIGroup : UINode {
  protected UINode[] subnodes;

  public UIGroup() : this(new UINode[0]) { }
  public UIGroup(UINode[] grp) {
    // Starts empty; setting each child's parent then appends it through AddChild.
    subnodes = new UINode[0];
    for (int i = 0; i < grp.Length; i++)
      grp[i].parent = this;
    UpdateMatrices();
  }

  protected override void AddChild(UINode child) {
    // Copies into a list and back, so every add costs a full array copy. Adding the same node
    // twice keeps both entries.
    ArrayList subList = new ArrayList(subnodes);
    subList.Add(child);
    subnodes = (UINode[])subList.ToArray(typeof(UINode));
  }

  protected override void RemoveChild(UINode child) {
    ArrayList subList = new ArrayList(subnodes);
    // Removes only the first matching entry; a node that is not present leaves the contents
    // unchanged.
    subList.Remove(child);
    subnodes = (UINode[])subList.ToArray(typeof(UINode));
  }

  /// <summary>
  /// Each child recomputes its matrices so it follows this group's transform.
  /// </summary>
  protected override void OnTransform() {
    for (int i = 0; i < subnodes.Length; i++)
      subnodes[i].UpdateMatrices();
  }

  protected override void OnDepthChange() {
    // Every child gets the group's depth, overwriting any depth set on it individually.
    for (int i = 0; i < subnodes.Length; i++)
      subnodes[i].Depth = Depth;
  }

  public override void FixSize() {
    for (int i = 0; i < subnodes.Length; i++)
      subnodes[i].FixSize();
  }

  public override void Remove() {
    for (int i = 0; i < subnodes.Length; i++) {
      subnodes[i].Remove();
    }
  }

  public override void Activate(float fadeTime) {
    active = true;
    for (int i = 0; i < subnodes.Length; i++)
      subnodes[i].Activate(fadeTime);
  }

  public override void Deactivate(float fadeTime) {
    active = false;
    for (int i = 0; i < subnodes.Length; i++)
      subnodes[i].Deactivate(fadeTime);
  }

  public override void PhaseAlpha(float speed) {
    for (int i = 0; i < subnodes.Length; i++)
      subnodes[i].PhaseAlpha(speed);
  }

  public override void FadeAlpha(float target, float length) {
    for (int i = 0; i < subnodes.Length; i++)
      subnodes[i].FadeAlpha(target, length);
  }

  public override void FadeColor(Color target, float length) {
    for (int i = 0; i < subnodes.Length; i++)
      subnodes[i].FadeColor(target, length);
  }
}
