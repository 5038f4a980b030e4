// Written for this build in place of the maker's library, which the repository lacks.
using System.Collections;
using UnityEngine;

/// <summary>
/// A GUI window: a Rect, a draw function and a style. It starts open, is drawn by Draw from the
/// owner's OnGUI, can be placed against the screen's edges or centre, and faded or slid by
/// coroutines.
/// </summary>
public class MuseWindow
{
	public enum Depth { Back, Default, Front }
	public enum Position { Fixed, Center, Maximum }

	public GUI.WindowFunction Function;
	public Rect windowRect;
	public string windowStyle;
	public Depth layering = Depth.Default;
	public Position Horizontal = Position.Fixed;
	public Position Vertical = Position.Fixed;

	private readonly int id = MuseWinSettings.NextWinId;
	private bool open = true;
	private float alpha = 1f;
	private int animation;

	public MuseWindow(Rect rect) {
		windowRect = rect;
	}

	public MuseWindow(Rect rect, string style) : this(rect) {
		windowStyle = style;
	}

	public bool IsOpen { get { return open; } }

	/// <summary>Shows the window at full alpha, ending any fade or slide.</summary>
	public void Open() {
		open = true;
		alpha = 1f;
		animation++;
	}

	public void Close() {
		open = false;
		animation++;
	}

	/// <summary>Draws the window if it is open; back windows under default ones, front ones over.</summary>
	public void Draw() {
		if (!open || Function == null)
			return;
		Color color = GUI.color;
		GUI.color = new Color(color.r, color.g, color.b, color.a * alpha);
		GUI.depth = layering == Depth.Back ? 1 : layering == Depth.Front ? -1 : 0;
		if (string.IsNullOrEmpty(windowStyle))
			windowRect = GUI.Window(id, windowRect, Function, "");
		else
			windowRect = GUI.Window(id, windowRect, Function, "", windowStyle);
		GUI.color = color;
	}

	/// <summary>Sets x and y from Horizontal and Vertical: centred, or against the right or bottom
	/// edge; a Fixed axis keeps its value.</summary>
	public void UpdatePosition() {
		windowRect.x = Place(Horizontal, windowRect.x, windowRect.width, Screen.width);
		windowRect.y = Place(Vertical, windowRect.y, windowRect.height, Screen.height);
	}

	private static float Place(Position p, float at, float size, float screen) {
		if (p == Position.Center)
			return (screen - size) * 0.5f;
		if (p == Position.Maximum)
			return screen - size;
		return at;
	}

	/// <summary>Alpha from 0 to 1 at speed per second (4 takes a quarter second).</summary>
	public IEnumerator FadeIn(float speed) {
		int me = ++animation;
		alpha = 0f;
		while (alpha < 1f && me == animation) {
			yield return null;
			alpha = Mathf.Min(1f, alpha + Time.deltaTime * speed);
		}
	}

	/// <summary>Alpha down to 0 at speed per second, then the window closes.</summary>
	public IEnumerator FadeOut(float speed) {
		int me = ++animation;
		while (alpha > 0f && me == animation) {
			yield return null;
			alpha = Mathf.Max(0f, alpha - Time.deltaTime * speed);
		}
		if (me == animation)
			Close();
	}

	/// <summary>Moves the window's corner to target at speed pixels per second.</summary>
	public IEnumerator SlideTo(Vector2 target, float speed) {
		int me = ++animation;
		Vector2 at = new Vector2(windowRect.x, windowRect.y);
		while (at != target && me == animation) {
			yield return null;
			at = Vector3.MoveTowards(at, target, speed * Time.deltaTime);
			windowRect.x = at.x;
			windowRect.y = at.y;
		}
	}
}
