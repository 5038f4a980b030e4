// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

/// <summary>
/// GUI controls the engine lacks.
/// </summary>
public static class GUIExtension
{
	/// <summary>
	/// A button showing the selected item; pressing it opens the list below it in a window of its
	/// own, and picking an item selects it, sets changeSeleceted and closes the list.
	/// </summary>
	public static DropDownData DropDown(Rect rect, GUIContent[] items, DropDownData data, string buttonStyle, string listStyle, string scrollbarStyle) {
		GUIContent shown = data.selected >= 0 && data.selected < items.Length ? items[data.selected] : GUIContent.none;
		if (GUI.Button(rect, shown, buttonStyle))
			data.open = !data.open;
		if (data.open) {
			Vector2 corner = (Vector2)GUI.matrix.MultiplyPoint3x4(new Vector3(rect.x, rect.yMax, 0));
			Rect list = new Rect(corner.x, corner.y, rect.width, rect.height * items.Length);
			GUI.Window(data.windowId, list, id => {
				for (int i = 0; i < items.Length; i++) {
					if (GUI.Button(new Rect(0, i * rect.height, rect.width, rect.height), items[i], listStyle)) {
						data.selected = i;
						data.changeSeleceted = true;
						data.open = false;
					}
				}
			}, "drop-down");
		}
		return data;
	}
}
