// Written for this build in place of the maker's library, which the repository lacks.
using System.Collections.Generic;

/// <summary>
/// Windows shown together: drawn and closed as one.
/// </summary>
public class MuseWindowGroup
{
	private readonly List<MuseWindow> windows = new List<MuseWindow>();

	public void Add(MuseWindow window) {
		windows.Add(window);
	}

	public void Close() {
		foreach (MuseWindow w in windows)
			w.Close();
	}

	public void Draw() {
		foreach (MuseWindow w in windows)
			w.Draw();
	}
}
