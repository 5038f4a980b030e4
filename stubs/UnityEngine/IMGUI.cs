// Stand-in for Unity's immediate-mode GUI (not the engine): nothing is drawn and no layout is
// computed. Every control a pass draws is recorded in EngineHost's GUI record (window, kind, text,
// enabled); a control the host asked to press, a slider value or a text it asked to type is
// returned by the matching control in the next pass. Controls placed with a Rect set GUI.tooltip
// when the mouse is over them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class TextAsset : Object
	{
		readonly string content;
		public TextAsset(string text) { content = text; }
		public string text { get { return content; } }
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		public static GUIContent none { get { return new GUIContent(""); } }
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
		public GUIContent(string text, Texture image, string tooltip) { this.text = text; this.image = image; this.tooltip = tooltip; }
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { name = other.name; }
		public static GUIStyle none { get { return new GUIStyle(); } }
		/// <summary>A style by name from the current skin.</summary>
		public static implicit operator GUIStyle(string name) { return GUI.skin.GetStyle(name); }
		/// <summary>No fonts here: a rough size of 8 x 20 pixels a character, or the image's size.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			if (content.image != null) return new Vector2(content.image.width, content.image.height);
			return new Vector2(8 * (content.text ?? "").Length, 20);
		}
	}

	/// <summary>Every style asked for exists: the art is a placeholder.</summary>
	public class GUISkin : ScriptableObject
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle s;
			if (!styles.TryGetValue(styleName ?? "", out s)) styles[styleName ?? ""] = s = new GUIStyle { name = styleName ?? "" };
			return s;
		}
	}

	public sealed class GUILayoutOption
	{
		internal readonly string kind;
		internal readonly float value;
		internal GUILayoutOption(string kind, float value) { this.kind = kind; this.value = value; }
	}

	public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8 }

	public class Event
	{
		public EventType type = EventType.Repaint;
		public static Event current { get; internal set; }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		static GUISkin defaultSkin = new GUISkin();
		static GUISkin currentSkin;
		public static GUISkin skin { get { return currentSkin ?? defaultSkin; } set { currentSkin = value; } }
		public static Color color = Color.white, contentColor = Color.white;
		public static bool enabled = true;
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static string tooltip = "";

		/// <summary>Resets the per-call state, as Unity does before each OnGUI call.</summary>
		internal static void BeginCall()
		{
			currentSkin = null; color = contentColor = Color.white;
			enabled = true; depth = 0; matrix = Matrix4x4.identity; tooltip = "";
			offsets.Clear();
		}

		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		internal static Vector2 Offset { get { Vector2 o = Vector2.zero; foreach (Vector2 v in offsets) o += v; return o; } }
		/// <summary>The mouse in the coordinates of the current window or group.</summary>
		static Vector2 Mouse()
		{
			Vector3 m = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
			return (Vector2)matrix.inverse.MultiplyPoint3x4(m) - Offset;
		}
		internal static void Hover(Rect r, GUIContent c)
		{
			if (!string.IsNullOrEmpty(c.tooltip) && r.Contains(Mouse())) tooltip = c.tooltip;
		}

		internal static string Describe(GUIContent c, GUIStyle s)
		{
			if (!string.IsNullOrEmpty(c.text)) return c.text;
			if (c.image != null && !string.IsNullOrEmpty(c.image.name)) return c.image.name;
			return s != null && s.name != "" ? "[" + s.name + "]" : "";
		}
		static GUIContent C(string t) { return new GUIContent(t); }
		static GUIContent C(Texture t) { return new GUIContent(t); }

		public static Rect Window(int id, Rect rect, WindowFunction func, string text) { return Window(id, rect, func, C(text), null); }
		public static Rect Window(int id, Rect rect, WindowFunction func, string text, GUIStyle style) { return Window(id, rect, func, C(text), style); }
		public static Rect Window(int id, Rect rect, WindowFunction func, GUIContent content) { return Window(id, rect, func, content, null); }
		/// <summary>The window's controls are drawn after the OnGUI call that asked for it, with the GUI
		/// state of that moment, recorded under its title or function name.</summary>
		public static Rect Window(int id, Rect rect, WindowFunction func, GUIContent content, GUIStyle style)
		{
			string title = string.IsNullOrEmpty(content.text) ? func.Method.Name : content.text;
			Color c = color; bool e = enabled; Matrix4x4 m = matrix; GUISkin s = currentSkin;
			windows.Enqueue(() =>
			{
				color = c; enabled = e; matrix = m; currentSkin = s;
				offsets.Clear();
				EngineHost.BeginWindow(title, rect);
				offsets.Push(new Vector2(rect.x, rect.y));
				try { func(id); }
				finally { offsets.Pop(); EngineHost.EndWindow(); }
			});
			return rect;
		}

		static readonly Queue<Action> windows = new Queue<Action>();
		/// <summary>Draws the windows asked for by the OnGUI call that just ended.</summary>
		internal static void EndCall()
		{
			while (windows.Count > 0) windows.Dequeue()();
		}

		public static void Label(Rect r, string text) { Label(r, C(text), null); }
		public static void Label(Rect r, string text, GUIStyle style) { Label(r, C(text), style); }
		public static void Label(Rect r, Texture image) { Label(r, C(image), null); }
		public static void Label(Rect r, Texture image, GUIStyle style) { Label(r, C(image), style); }
		public static void Label(Rect r, GUIContent content) { Label(r, content, null); }
		public static void Label(Rect r, GUIContent content, GUIStyle style)
		{
			Hover(r, content);
			EngineHost.Record("label", Describe(content, style), false, r, true);
		}

		public static bool Button(Rect r, string text) { return Button(r, C(text), null); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, C(text), style); }
		public static bool Button(Rect r, Texture image) { return Button(r, C(image), null); }
		public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, C(image), style); }
		public static bool Button(Rect r, GUIContent content) { return Button(r, content, null); }
		public static bool Button(Rect r, GUIContent content, GUIStyle style)
		{
			Hover(r, content);
			return EngineHost.Record("button", Describe(content, style), true, r, true);
		}

		public static bool Toggle(Rect r, bool value, string text) { return Toggle(r, value, C(text), null); }
		public static bool Toggle(Rect r, bool value, string text, GUIStyle style) { return Toggle(r, value, C(text), style); }
		public static bool Toggle(Rect r, bool value, GUIContent content) { return Toggle(r, value, content, null); }
		public static bool Toggle(Rect r, bool value, GUIContent content, GUIStyle style)
		{
			Hover(r, content);
			return EngineHost.Record(value ? "toggle [x]" : "toggle [ ]", Describe(content, style), true, r, true) ? !value : value;
		}

		public static void Box(Rect r, string text) { Box(r, C(text), null); }
		public static void Box(Rect r, string text, GUIStyle style) { Box(r, C(text), style); }
		public static void Box(Rect r, Texture image) { Box(r, C(image), null); }
		public static void Box(Rect r, GUIContent content) { Box(r, content, null); }
		public static void Box(Rect r, GUIContent content, GUIStyle style)
		{
			Hover(r, content);
			EngineHost.Record("box", Describe(content, style), false, r, true);
		}

		public static void DrawTexture(Rect r, Texture image)
		{
			EngineHost.Record("image", image == null ? "" : image.name, false, r, true);
		}

		/// <summary>
		/// Only shifts later controls by the Rect's corner. Unlike Unity, nothing is clipped to the
		/// group, and the overloads below draw neither their style nor their text.
		/// </summary>
		public static void BeginGroup(Rect r) { offsets.Push(new Vector2(r.x, r.y)); }
		public static void BeginGroup(Rect r, GUIStyle style) { BeginGroup(r); }
		public static void BeginGroup(Rect r, string text, GUIStyle style) { BeginGroup(r); }
		public static void EndGroup() { if (offsets.Count > 0) offsets.Pop(); }
	}

	public static class GUILayout
	{
		static GUIContent C(string t) { return new GUIContent(t); }
		static GUIContent C(Texture t) { return new GUIContent(t); }
		/// <summary>
		/// Only the width and height options shape the Rect, and x and y stay zero. MinHeight,
		/// MaxWidth and the expand options are built but ignored, where Unity's layout honours them
		/// and places each control within its row or column.
		/// </summary>
		static Rect Size(GUILayoutOption[] options)
		{
			Rect r = new Rect(0, 0, 0, 0);
			foreach (GUILayoutOption o in options ?? new GUILayoutOption[0])
			{
				if (o.kind == "width") r.width = o.value;
				if (o.kind == "height") r.height = o.value;
			}
			return r;
		}

		public static GUILayoutOption Width(float w) { return new GUILayoutOption("width", w); }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption("height", h); }
		public static GUILayoutOption MinHeight(float h) { return new GUILayoutOption("minheight", h); }
		public static GUILayoutOption MaxWidth(float w) { return new GUILayoutOption("maxwidth", w); }
		public static GUILayoutOption ExpandWidth(bool e) { return new GUILayoutOption("expandwidth", e ? 1 : 0); }
		public static GUILayoutOption ExpandHeight(bool e) { return new GUILayoutOption("expandheight", e ? 1 : 0); }

		public static void Label(string text, params GUILayoutOption[] o) { Label(C(text), null, o); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] o) { Label(C(text), style, o); }
		public static void Label(Texture image, params GUILayoutOption[] o) { Label(C(image), null, o); }
		public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] o) { Label(C(image), style, o); }
		public static void Label(GUIContent content, params GUILayoutOption[] o) { Label(content, null, o); }
		/// <summary>
		/// Unlike GUI.Label, the layout controls here never call Hover, so they leave GUI.tooltip
		/// alone, though in Unity a hovered layout control sets it too.
		/// </summary>
		public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] o)
		{
			EngineHost.Record("label", GUI.Describe(content, style), false, Size(o), false);
		}

		public static bool Button(string text, params GUILayoutOption[] o) { return Button(C(text), null, o); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] o) { return Button(C(text), style, o); }
		public static bool Button(Texture image, params GUILayoutOption[] o) { return Button(C(image), null, o); }
		public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] o) { return Button(C(image), style, o); }
		public static bool Button(GUIContent content, params GUILayoutOption[] o) { return Button(content, null, o); }
		public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] o)
		{
			return EngineHost.Record("button", GUI.Describe(content, style), true, Size(o), false);
		}

		public static bool Toggle(bool value, string text, params GUILayoutOption[] o) { return Toggle(value, C(text), null, o); }
		public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] o) { return Toggle(value, C(text), style, o); }
		public static bool Toggle(bool value, GUIContent content, params GUILayoutOption[] o) { return Toggle(value, content, null, o); }
		public static bool Toggle(bool value, GUIContent content, GUIStyle style, params GUILayoutOption[] o)
		{
			return EngineHost.Record(value ? "toggle [x]" : "toggle [ ]", GUI.Describe(content, style), true, Size(o), false) ? !value : value;
		}


		public static string TextField(string text, params GUILayoutOption[] o) { return TextField(text, null, o); }
		public static string TextField(string text, GUIStyle style, params GUILayoutOption[] o)
		{
			return EngineHost.RecordText("textfield", text, Size(o));
		}
		public static string TextArea(string text, params GUILayoutOption[] o) { return TextArea(text, null, o); }
		public static string TextArea(string text, GUIStyle style, params GUILayoutOption[] o)
		{
			return EngineHost.RecordText("textarea", text, Size(o));
		}

		public static float HorizontalSlider(float value, float left, float right, params GUILayoutOption[] o)
		{
			return HorizontalSlider(value, left, right, null, null, o);
		}
		public static float HorizontalSlider(float value, float left, float right, GUIStyle slider, GUIStyle thumb, params GUILayoutOption[] o)
		{
			return Mathf.Clamp(EngineHost.RecordSlider(value, Size(o)), Mathf.Min(left, right), Mathf.Max(left, right));
		}

		public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] o)
		{
			return SelectionGrid(selected, texts.Select(t => new GUIContent(t)).ToArray(), xCount, null, o);
		}
		public static int SelectionGrid(int selected, string[] texts, int xCount, GUIStyle style, params GUILayoutOption[] o)
		{
			return SelectionGrid(selected, texts.Select(t => new GUIContent(t)).ToArray(), xCount, style, o);
		}
		public static int SelectionGrid(int selected, GUIContent[] contents, int xCount, params GUILayoutOption[] o)
		{
			return SelectionGrid(selected, contents, xCount, null, o);
		}
		/// <summary>Each item is a control of its own; pressing one selects it.</summary>
		public static int SelectionGrid(int selected, GUIContent[] contents, int xCount, GUIStyle style, params GUILayoutOption[] o)
		{
			int result = selected;
			for (int i = 0; i < contents.Length; i++)
				if (EngineHost.Record(i == selected ? "choice (*)" : "choice ( )", GUI.Describe(contents[i], style), true, Size(o), false)) result = i;
			return result;
		}

		/// <summary>
		/// These do no layout. Unity arranges controls in rows, columns and gaps, but here the
		/// calls change no Rect and do not need to be balanced.
		/// </summary>
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static void BeginHorizontal(params GUILayoutOption[] o) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] o) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] o) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] o) { }
		public static void EndVertical() { }
		public static void BeginArea(Rect r) { GUI.BeginGroup(r); }
		public static void BeginArea(Rect r, GUIStyle style) { GUI.BeginGroup(r); }
		public static void BeginArea(Rect r, string text, GUIStyle style) { GUI.BeginGroup(r); }
		public static void EndArea() { GUI.EndGroup(); }
		/// <summary>
		/// The position comes back unchanged and nothing is clipped, where Unity returns the
		/// position as the user scrolled it.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 position, params GUILayoutOption[] o) { return position; }
		public static void EndScrollView() { }
	}

	public static class GUILayoutUtility
	{
		/// <summary>The last control's Rect: the one it was given, or its layout width and height.</summary>
		public static Rect GetLastRect() { return EngineHost.LastRect; }
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Unity first turns the pivot from group coordinates into screen coordinates. This stub
		/// uses it as given, so inside a group or window the centre of rotation is off by the
		/// group's offset.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			Vector3 p = new Vector3(pivot.x, pivot.y, 0);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.Euler(0, 0, angle), Vector3.one) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}
}
