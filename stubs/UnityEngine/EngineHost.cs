// EngineHost: the engine stand-in's own class, not part of Unity's API. It is what the player
// program (and the tests) use to do the engine's part: the scene table and scene loading, the
// frame loop (Start, FixedUpdate steps, Update, coroutines and Invoke, LateUpdate, end-of-frame
// destruction and level loads), messages by method name, cloning, and the input the user gives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>Length of one frame in unscaled seconds.</summary>
		public static float FrameStep = 1f / 60f;
		/// <summary>Folder of the PlayerPrefs file.</summary>
		public static string PrefsFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "playerprefs");
		/// <summary>Web-player streaming: above 0, the scene at build index i has streamed in once i - 1
		/// times this many unscaled seconds have passed, over this many seconds; at 0, as in a
		/// standalone player, every scene is there at once.</summary>
		public static float StreamSeconds;
		/// <summary>Set by Application.Quit; the host's loop ends.</summary>
		public static bool QuitRequested;

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static string pendingLoad;
		static int loading;

		class Invocation { public MonoBehaviour owner; public string method; public float time; }

		// ---- scene table -------------------------------------------------------------------

		/// <summary>Adds a scene at the end of the build order; build makes its objects.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes.RemoveAll(s => s.Key == name);
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}
		public static IList<string> SceneNames { get { return scenes.Select(s => s.Key).ToList(); } }
		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }
		internal static string SceneName(int index) { return index >= 0 && index < scenes.Count ? scenes[index].Key : "#" + index; }

		internal static float StreamProgress(int index)
		{
			if (index < 0 || index >= scenes.Count) return 0f;
			if (StreamSeconds <= 0 || index == 0) return 1f;
			return Mathf.Clamp01((Time.realtimeSinceStartup - (index - 1) * StreamSeconds) / StreamSeconds);
		}

		internal static void RequestLoad(string name)
		{
			if (SceneIndex(name) < 0) Debug.LogError("Level '" + name + "' couldn't be loaded because it is not in the scene table");
			else pendingLoad = name;
		}

		/// <summary>Replaces the scene's objects, except those kept on load, by those of the named scene.</summary>
		public static bool LoadScene(string name)
		{
			int index = SceneIndex(name);
			if (index < 0) return false;
			foreach (GameObject go in objects.Where(o => !o.destroyed && o.inScene && !o.transform.root.gameObject.keepOnLoad).ToList())
				if (go.transform.parent == null) DestroyNow(go);
			Application.loadedLevelName = name;
			Build(scenes[index].Value);
			foreach (MonoBehaviour b in Behaviours()) Call(b, "OnLevelWasLoaded", index, false);
			return true;
		}

		/// <summary>Runs build with Awake held back, then wakes what it made, as a scene load does.</summary>
		public static void Build(Action build)
		{
			loading++;
			try { build(); }
			finally { loading--; }
			if (loading == 0) foreach (GameObject go in objects.ToList()) Refresh(go);
		}

		/// <summary>Takes a built object and its children out of the scene: Instantiate makes live copies.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (Transform t in go.transform.SelfAndDescendants()) { t.gameObject.inScene = false; objects.Remove(t.gameObject); }
			return go;
		}

		/// <summary>Live objects of the scene, in creation order.</summary>
		public static IEnumerable<GameObject> SceneObjects() { return objects.Where(o => !o.destroyed).ToList(); }

		/// <summary>Destroys every object and forgets time, input, scenes and pending work (tests start from here).</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			objects.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear(); scenes.Clear();
			Physics.touching.Clear();
			pendingLoad = null; loading = 0; QuitRequested = false; StreamSeconds = 0;
			Time.frameTime = Time.frameDelta = Time.fixedStepTime = Time.unscaled = 0; Time.frameCount = 0;
			Time.timeScale = 1f; Time.fixedDeltaTime = 0.02f;
			lastPass = new List<Control>(); pressText = typeText = null; pressIndex = -1; slideValue = null;
			Input.axes.Clear(); Input.held.Clear(); Input.heldLastFrame.Clear(); Input.mouse = Vector3.zero;
			Application.loadedLevelName = "";
		}

		// ---- input -------------------------------------------------------------------------

		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		/// <summary>Holds or releases a button (mouse buttons are "mouse0", "mouse1", ...).</summary>
		public static void SetButton(string name, bool down) { if (down) Input.held.Add(name); else Input.held.Remove(name); }
		public static bool ButtonHeld(string name) { return Input.held.Contains(name); }
		public static void SetMouse(float x, float y) { Input.mouse = new Vector3(x, y, 0); }
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		// ---- the frame loop ----------------------------------------------------------------

		public static void Step(int frames) { for (int i = 0; i < frames && !QuitRequested; i++) Step(); }
		public static void Seconds(float seconds) { Step(Mathf.CeilToInt(seconds / FrameStep - 1e-4f)); }

		public static void Step()
		{
			Time.frameCount++;
			Time.unscaled += FrameStep;
			Time.frameDelta = FrameStep * Time.timeScale;
			Time.frameTime += Time.frameDelta;

			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Runs(b)) { b.started = true; Call(b, "Start", null, false); }

			Time.inFixedStep = true;
			try
			{
				while (Time.fixedStepTime + Time.fixedDeltaTime <= Time.frameTime + 1e-5f)
				{
					Time.fixedStepTime += Time.fixedDeltaTime;
					foreach (MonoBehaviour b in Behaviours()) if (Runs(b) && b.started) Call(b, "FixedUpdate", null, false);
					Physics.Step(Time.fixedDeltaTime);
				}
			}
			finally { Time.inFixedStep = false; }

			foreach (MonoBehaviour b in Behaviours()) if (Runs(b) && b.started) Call(b, "Update", null, false);
			RunCoroutines();
			RunInvokes();
			foreach (MonoBehaviour b in Behaviours()) if (Runs(b) && b.started) Call(b, "LateUpdate", null, false);
			RunGui();

			Input.heldLastFrame.Clear();
			Input.heldLastFrame.UnionWith(Input.held);
			foreach (var d in toDestroy.ToList())
				if (d.Value <= Time.frameTime + 1e-5f) { toDestroy.Remove(d); if (!d.Key.destroyed) DestroyNow(d.Key); }
			if (pendingLoad != null) { string name = pendingLoad; pendingLoad = null; LoadScene(name); }
		}

		/// <summary>Sends OnApplicationQuit to every behaviour, as the player does when it ends.</summary>
		public static void QuitApplication()
		{
			foreach (MonoBehaviour b in Behaviours()) Call(b, "OnApplicationQuit", null, false);
		}


		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.enableCalled; }
		/// <summary>Live behaviours in the scene, in creation order.</summary>
		public static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToList();
		}

		/// <summary>Calls Awake, OnEnable and OnDisable as the object's active and enabled state now asks.</summary>
		internal static void Refresh(GameObject root)
		{
			if (loading > 0) return;
			foreach (Transform t in root.transform.SelfAndDescendants())
				foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Refresh(b);
		}

		/// <summary>The same for one behaviour: AddComponent and enabled wake or switch only that one.</summary>
		internal static void Refresh(MonoBehaviour b)
		{
			GameObject go = b.gameObject;
			if (loading > 0 || b.destroyed) return;
			bool live = !go.destroyed && go.inScene && go.activeInHierarchy;
			if (live && !b.awoken) { b.awoken = true; Call(b, "Awake", null, false); }
			if (b.destroyed || go.destroyed) return;
			bool on = live && b.enabled && go.activeInHierarchy;
			if (on && !b.enableCalled) { b.enableCalled = true; Call(b, "OnEnable", null, false); }
			else if (!on && b.enableCalled) { b.enableCalled = false; Call(b, "OnDisable", null, false); }
			if (!go.activeInHierarchy) StopCoroutines(b, null);
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		// ---- the GUI record -----------------------------------------------------------------

		/// <summary>One control drawn in a GUI pass.</summary>
		public sealed class Control
		{
			public string Window, Kind, Text;
			public bool Enabled, Pressable, Placed;
			/// <summary>GUI.color's alpha when drawn.</summary>
			public float Alpha;
			/// <summary>Where a control placed with a Rect lies, in mouse coordinates (origin bottom left).</summary>
			public Rect Area;
		}
		static List<Control> pass = new List<Control>(), lastPass = new List<Control>();
		static readonly Stack<string> windows = new Stack<string>();
		static string window = "", pressText, typeText;
		static int pressIndex = -1, slideIndex = -1;
		static float? slideValue;
		internal static Rect LastRect;

		/// <summary>The controls drawn in the last frame's GUI pass, in drawing order.</summary>
		public static IList<Control> GuiControls { get { return lastPass; } }
		static bool Pressable(Control c) { return c.Pressable && c.Enabled; }
		static bool pressExact;
		static bool Matches(string text, string part)
		{
			return pressExact ? string.Equals(text, part, StringComparison.OrdinalIgnoreCase) : text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>Presses, in the next pass, the first enabled control whose text is text, or else
		/// contains it (in any case); false when the last pass drew no such control.</summary>
		public static bool Press(string text)
		{
			pressExact = lastPass.Any(c => Pressable(c) && string.Equals(c.Text, text, StringComparison.OrdinalIgnoreCase));
			if (!lastPass.Any(c => Pressable(c) && Matches(c.Text, text))) return false;
			pressText = text;
			return true;
		}
		/// <summary>Presses, in the next pass, the control drawn at this place in the last one.</summary>
		public static bool Press(int number)
		{
			if (number < 0 || number >= lastPass.Count || !Pressable(lastPass[number])) return false;
			pressIndex = number;
			return true;
		}
		/// <summary>The next slider drawn returns this value; or the slider at this place of the last pass.</summary>
		public static void Slide(float value, int number = -1) { slideValue = value; slideIndex = number; }
		/// <summary>The next text field drawn returns this text.</summary>
		public static void Type(string text) { typeText = text; }

		internal static void BeginWindow(string title, Rect r)
		{
			Record("window", title, false, r, true);
			windows.Push(window);
			window = title;
		}
		internal static void EndWindow() { window = windows.Pop(); }

		internal static bool Record(string kind, string text, bool pressable, Rect r, bool placed)
		{
			LastRect = r;
			Control c = new Control { Window = window, Kind = kind, Text = text ?? "", Enabled = GUI.enabled, Pressable = pressable, Placed = placed, Alpha = GUI.color.a };
			if (placed)
			{
				Vector2 o = GUI.Offset;
				Vector3 a = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x + o.x, r.y + o.y, 0));
				Vector3 b = GUI.matrix.MultiplyPoint3x4(new Vector3(r.xMax + o.x, r.yMax + o.y, 0));
				c.Area = new Rect(Mathf.Min(a.x, b.x), Screen.height - Mathf.Max(a.y, b.y), Mathf.Abs(b.x - a.x), Mathf.Abs(b.y - a.y));
			}
			pass.Add(c);
			if (!pressable || !GUI.enabled) return false;
			bool hit = pressIndex == pass.Count - 1 || pressText != null && Matches(text ?? "", pressText);
			if (hit) { pressIndex = -1; pressText = null; }
			return hit;
		}
		internal static string RecordText(string kind, string text, Rect r)
		{
			Record(kind, text, false, r, false);
			if (typeText == null || !GUI.enabled) return text;
			string typed = typeText;
			typeText = null;
			return typed;
		}
		internal static float RecordSlider(float value, Rect r)
		{
			Record("slider", value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), false, r, false);
			if (slideValue == null || !GUI.enabled || slideIndex >= 0 && slideIndex != pass.Count - 1) return value;
			float v = slideValue.Value;
			slideValue = null;
			return v;
		}

		/// <summary>One OnGUI call per running behaviour, as one Repaint event; then the record is kept.</summary>
		static void RunGui()
		{
			pass = new List<Control>();
			window = "";
			Event.current = new Event();
			foreach (MonoBehaviour b in Behaviours())
				if (Runs(b) && b.started && HasMethod(b, "OnGUI"))
				{
					GUI.BeginCall();
					try { Call(b, "OnGUI", null, false); }
					finally { GUI.EndCall(); }
				}
			lastPass = pass;
			pressText = typeText = null; pressIndex = slideIndex = -1; slideValue = null;
		}

		// ---- messages ----------------------------------------------------------------------

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "::" + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
				methods[key] = m;
			}
			return m;
		}

		/// <summary>Calls a method by name; a method returning IEnumerator is started as a coroutine
		/// unless asRoutine asks for the enumerator itself. Returns the method's result.</summary>
		internal static object Call(MonoBehaviour b, string name, object value, bool asRoutine)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? new object[0] : new[] { Convert(value, m.GetParameters()[0].ParameterType) };
			object result;
			try { result = m.Invoke(b, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (!asRoutine && result is IEnumerator) StartCoroutine(b, (IEnumerator)result, name);
			return result;
		}
		static object Convert(object value, Type type)
		{
			if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value)) return value;
			try { return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture); }
			catch (Exception) { return value; }
		}
		internal static bool HasMethod(Object target, string name) { return Method(target.GetType(), name) != null; }

		internal static void Send(IEnumerable<GameObject> targets, string method, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject go in targets.ToList())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				{
					if (b.destroyed || Method(b.GetType(), method) == null) continue;
					received = true;
					Call(b, method, value, false);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		// ---- coroutines and Invoke ---------------------------------------------------------

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, method = method };
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			while (true)
			{
				if (c.done) return;
				if (Object.Dead(c.owner) || !c.owner.gameObject.activeInHierarchy) { Finish(c); return; }
				if (!c.routine.MoveNext()) { Finish(c); return; }
				object y = c.routine.Current;
				c.resumeTime = float.NegativeInfinity; c.resumeFrame = 0; c.waitingFor = null;
				if (y is WaitForSeconds) { c.resumeTime = Time.time + ((WaitForSeconds)y).seconds; return; }
				Coroutine inner = y as Coroutine;
				if (y is IEnumerator) inner = StartCoroutine(c.owner, (IEnumerator)y, null);
				if (inner != null)
				{
					if (inner.done) continue;
					c.waitingFor = inner; inner.waiter = c;
					return;
				}
				c.resumeFrame = Time.frameCount + 1;
				return;
			}
		}

		static void Finish(Coroutine c)
		{
			c.done = true;
			coroutines.Remove(c);
			if (c.waiter != null && c.waiter.waitingFor == c) { c.waiter.waitingFor = null; Resume(c.waiter); }
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done || c.waitingFor != null) continue;
				if (Time.frameCount >= c.resumeFrame && Time.time + 1e-5f >= c.resumeTime) Resume(c);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, string method)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner && (method == null || c.method == method)).ToList())
			{
				c.done = true;
				coroutines.Remove(c);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time)
		{
			invokes.Add(new Invocation { owner = owner, method = method, time = Time.time + time });
		}
		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToList())
			{
				if (Object.Dead(i.owner)) { invokes.Remove(i); continue; }
				if (i.time > Time.time + 1e-5f || !i.owner.gameObject.activeInHierarchy) continue;
				invokes.Remove(i);
				Call(i.owner, i.method, null, false);
			}
		}

		// ---- destruction -------------------------------------------------------------------

		internal static void ScheduleDestroy(Object o, float time) { toDestroy.Add(new KeyValuePair<Object, float>(o, time)); }

		internal static void DestroyNow(Object o)
		{
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform t in go.transform.SelfAndDescendants().Reverse())
				{
					foreach (Component c in t.gameObject.components.ToList()) DestroyComponent(c);
					t.gameObject.destroyed = true;
					objects.Remove(t.gameObject);
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else if (o is Transform) DestroyNow(((Transform)o).gameObject);
			else if (o is Component) { DestroyComponent((Component)o); ((Component)o).gameObject.components.Remove((Component)o); }
			else o.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				if (b.enableCalled) { b.enableCalled = false; Call(b, "OnDisable", null, false); }
				StopCoroutines(b, null);
				invokes.RemoveAll(i => i.owner == b);
				if (b.awoken) Call(b, "OnDestroy", null, false);
			}
			c.destroyed = true;
		}

		// ---- cloning -----------------------------------------------------------------------

		/// <summary>Instantiate: copies the hierarchy with its components' serialized fields (public ones,
		/// arrays and lists of them, and [Serializable] classes by value); references into the copied
		/// hierarchy point at the copies.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (source == null) return original;
			var map = new Dictionary<Object, Object>();
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject copy = null;
			loading++;
			try
			{
				foreach (Transform t in source.transform.SelfAndDescendants())
				{
					GameObject from = t.gameObject;
					GameObject to = new GameObject(from == source ? from.name + "(Clone)" : from.name);
					to.tag = from.tag; to.layer = from.layer;
					if (!from.activeSelf) to.SetActive(false);
					if (copy == null) copy = to;
					map[from] = to; map[from.transform] = to.transform;
					if (from != source) to.transform.parent = (Transform)map[from.transform.parent];
					to.transform.localPosition = from.transform.localPosition;
					to.transform.localRotation = from.transform.localRotation;
					to.transform.localScale = from.transform.localScale;
					foreach (Component c in from.components)
					{
						if (c is Transform || c.destroyed) continue;
						Component n = (Component)Activator.CreateInstance(c.GetType(), true);
						n.owner = to;
						to.components.Add(n);
						map[c] = n;
						pairs.Add(new KeyValuePair<Component, Component>(c, n));
					}
				}
				foreach (var p in pairs)
				{
					if (p.Key is Behaviour) ((Behaviour)p.Value).enabled = ((Behaviour)p.Key).enabled;
					CopyFields(p.Key, p.Value, map);
				}
				if (position.HasValue) copy.transform.position = position.Value;
				if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			}
			finally { loading--; }
			Refresh(copy);
			return original is Component ? map[original] : copy;
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (!f.IsNotSerialized && !f.IsInitOnly) f.SetValue(to, CopyValue(f.GetValue(from), map));
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v == null) return null;
			Object o = v as Object;
			if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Type t = v.GetType();
			if (t.IsArray)
			{
				Array a = (Array)v, r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(CopyValue(a.GetValue(i), map), i);
				return r;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList r = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) r.Add(CopyValue(e, map));
				return r;
			}
			if (!t.IsValueType && t != typeof(string) && t.IsDefined(typeof(SerializableAttribute), false))
			{
				object r = Activator.CreateInstance(t, true);
				CopyFields(v, r, map);
				return r;
			}
			return v;
		}
	}
}
