// Written for this build in place of the maker's library, which the repository lacks.
using UnityEngine;

/// <summary>
/// GUI controls the engine lacks.
/// </summary>
public static class GUIExtension
{
	/// <summary>
	/// A laid-out button showing the selected item; pressing it opens the list in a window of its
	/// own over listRect (as wide as the button where listRect has no width), and picking an item
	/// selects it, sets changeSeleceted and closes the list.
	/// </summary>
	public static DropDownData DropDown(Rect listRect, GUIContent[] items, DropDownData data, string buttonStyle, string listStyle, string scrollbarStyle) {
		GUIContent shown = data.selected >= 0 && data.selected < items.Length ? items[data.selected] : GUIContent.none;
		if (GUILayout.Button(shown, buttonStyle))
			data.open = !data.open;
		if (data.open) {
			Rect button = GUILayoutUtility.GetLastRect();
			Rect list = listRect;
			if (list.width <= 0) {
				list.x = button.x;
				list.width = button.width;
			}
			float row = items.Length > 0 ? list.height / items.Length : 0;
			GUI.Window(data.windowId, list, id => {
				for (int i = 0; i < items.Length; i++) {
					if (GUI.Button(new Rect(0, i * row, list.width, row), items[i], listStyle)) {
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
