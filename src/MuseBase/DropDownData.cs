// Written for this build in place of the maker's library, which the repository lacks.
/// <summary>
/// The state of one GUIExtension.DropDown: its list window's id, the selected item, whether the
/// list is open, and whether the last draw changed the selection (the caller resets that).
/// </summary>
public class DropDownData
{
	public int windowId;
	public int selected;
	public bool open;
	public bool changeSeleceted;

	public DropDownData(int windowId, int selected, bool open) {
		this.windowId = windowId;
		this.selected = selected;
		this.open = open;
	}
}
