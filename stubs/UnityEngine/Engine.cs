// Stand-in for the Unity engine's player loop, time, scenes, input and screen. Engine is the part a
// host drives: it registers the build list, feeds input and contacts, and steps frames; the rest
// are the engine classes the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Pending { public MonoBehaviour owner; public string method; public float due; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static AsyncOperation loading;
		static int pendingLevel = -1;
		internal static int frame;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Scene names by build index, and the code that fills a scene when it loads.</summary>
		public static string[] BuildList = new string[0];
		public static Action<string> BuildScene = name => { };
		/// <summary>Every line the engine and the scripts print, in order; each also goes to Writer.</summary>
		public static List<string> Output = new List<string>();
		public static Action<string> Writer = Console.WriteLine;
		/// <summary>What the last frame drew with GUI, one line an item.</summary>
		public static List<string> Drawn = new List<string>();
		internal static List<string> drawing = new List<string>();
		public static bool QuitRequested;

		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }
		internal static IEnumerable<GameObject> Active() { return objects.Where(o => o.activeInHierarchy).ToList(); }

		public static void Log(string line) { Output.Add(line); Writer(line); }

		/// <summary>Clears the scene, time, input and pending work, as a fresh start of the player.</summary>
		public static void Reset() {
			Unload();
			Output.Clear(); Drawn.Clear();
			pendingLevel = -1; QuitRequested = false;
			Time.timeScale = 1; Time.time = 0; Time.timeSinceLevelLoad = 0;
			Application.loadedLevel = 0; Application.loadedLevelName = null;
			Input.Reset();
			Screen.width = 800; Screen.height = 480;
		}

		/// <summary>Loads a scene now, by build index.</summary>
		public static void Load(int level) {
			Unload();
			Time.timeSinceLevelLoad = 0;
			Application.loadedLevel = level;
			Application.loadedLevelName = BuildList[level];
			Log("scene: " + BuildList[level]);
			BuildScene(BuildList[level]);
		}

		// The scene's objects go, and with them their pending Invokes, coroutines and async load.
		static void Unload() {
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear(); invokes.Clear(); coroutines.Clear();
			loading = null;
		}

		internal static void RequestLoad(int level) {
			if (InBuildList(level)) pendingLevel = level;
		}

		// A build index the build list holds; any other is logged as an error.
		internal static bool InBuildList(int level) {
			if (level >= 0 && level < BuildList.Length) return true;
			Log("error: level " + level + " is not in the build list");
			return false;
		}

		/// <summary>
		/// One frame: Start for behaviours that have not started, FixedUpdate, Update, due Invokes
		/// and coroutines, LateUpdate, OnGUI, then a requested scene load.
		/// </summary>
		public static void Step() {
			frame++;
			List<Behaviour> all = Behaviours().ToList();
			foreach (Behaviour b in all.Where(b => !b.started && Runs(b))) { b.started = true; Call(b, "Start"); }
			List<Behaviour> running = all.Where(b => b.started).ToList();
			if (Time.timeScale > 0) Each(running, "FixedUpdate");
			Each(running, "Update");
			foreach (Pending p in invokes.Where(p => p.due <= Time.time).ToList()) {
				invokes.Remove(p);
				if (!p.owner.destroyed) Call(p.owner, p.method);
			}
			foreach (Coroutine c in coroutines.ToList()) {
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
				else if (c.resumeFrame <= frame && c.resumeAt <= Time.time && coroutines.Contains(c)) Advance(c);
			}
			Each(running, "LateUpdate");
			drawing.Clear();
			Input.clickUsed = false;
			Each(running, "OnGUI");
			Drawn = drawing.ToList();
			Input.EndFrame();
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			if (loading != null && pendingLevel < 0) {
				loading.progress = Math.Min(1, loading.progress + 0.25f);
				if (loading.progress >= 1) { loading.isDone = true; pendingLevel = loading.level; }
			}
			if (pendingLevel >= 0) { int level = pendingLevel; pendingLevel = -1; Load(level); }
		}

		/// <summary>A collision the physics engine found: OnCollisionEnter goes to the scripts of both objects.</summary>
		public static void Collide(GameObject a, GameObject b) {
			Contact(a, b, (x, other) => new object[] { new Collision { gameObject = other.gameObject, contacts = new[] { new ContactPoint { otherCollider = other } } } }, "OnCollisionEnter");
		}

		/// <summary>A trigger overlap beginning (enter) or ending: OnTriggerEnter or OnTriggerExit on both objects.</summary>
		public static void Trigger(GameObject a, GameObject b, bool enter) {
			Contact(a, b, (x, other) => new object[] { other }, enter ? "OnTriggerEnter" : "OnTriggerExit");
		}

		static void Contact(GameObject a, GameObject b, Func<GameObject, Collider, object[]> args, string message) {
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (ca == null || cb == null || !ca.enabled || !cb.enabled || !a.activeInHierarchy || !b.activeInHierarchy) return;
			foreach (MonoBehaviour m in a.components.OfType<MonoBehaviour>().ToList()) Call(m, message, args(a, cb));
			foreach (MonoBehaviour m in b.components.OfType<MonoBehaviour>().ToList()) Call(m, message, args(b, ca));
		}

		static IEnumerable<Behaviour> Behaviours() { return objects.SelectMany(o => o.components.OfType<Behaviour>()); }
		static bool Runs(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }
		static void Each(List<Behaviour> list, string method) { foreach (Behaviour b in list) if (Runs(b)) Call(b, method); }

		// Calls a script's method by name, public or private; an exception is printed, as the engine logs it.
		internal static object Call(object target, string method, params object[] args) {
			Type type = target.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo info)) {
				for (Type t = type; t != null && info == null; t = t.BaseType)
					info = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
				methods[(type, method)] = info;
			}
			if (info == null) return null;
			try { return info.Invoke(target, args); }
			catch (TargetInvocationException e) {
				Log("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + type.Name + "." + method);
				return null;
			}
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its scaled time.
		internal static void Advance(Coroutine c) {
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) {
				Log("error: " + e.GetType().Name + ": " + e.Message + " in " + c.owner.GetType().Name + " coroutine");
				more = false;
			}
			if (!more) { coroutines.Remove(c); return; }
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeFrame = frame + 1;
			c.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The load happens at the end of the frame; a name or index not in the build list loads nothing.
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void LoadLevel(string name) {
			int index = Array.IndexOf(Engine.BuildList, name);
			if (index < 0) Engine.Log("error: scene '" + name + "' is not in the build list");
			else Engine.RequestLoad(index);
		}

		// Progress rises over the next frames; the scene loads when it reaches 1.
		public static AsyncOperation LoadLevelAsync(int index) {
			AsyncOperation op = new AsyncOperation { level = index };
			if (Engine.InBuildList(index)) Engine.loading = op;
			return op;
		}

		public static void OpenURL(string url) { Engine.Log("url: " + url); }
		public static void Quit() { Engine.Log("quit"); Engine.QuitRequested = true; }
	}

	public enum KeyCode { Space, Escape }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
	}

	public static class Input {
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static SortedDictionary<int, Vector2> fingers = new SortedDictionary<int, Vector2>();
		static Vector2 pointer;
		static bool pointerBefore;
		internal static bool clickUsed;

		public static Vector3 acceleration { get; set; }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLower()); }
		public static bool GetKeyDown(KeyCode key) { string k = key.ToString().ToLower(); return held.Contains(k) && !before.Contains(k); }
		public static bool GetKeyUp(string name) { return !held.Contains(name) && before.Contains(name); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		// Touch positions have their origin at the bottom left; the host gives GUI points (top left).
		public static Touch[] touches { get { return fingers.Select(f => new Touch { fingerId = f.Key, position = new Vector2(f.Value.x, Screen.height - f.Value.y) }).ToArray(); } }
		public static int touchCount { get { return fingers.Count; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && fingers.ContainsKey(0) && !pointerBefore; }

		public static void PressKey(string name) { held.Add(name); }
		public static void ReleaseKey(string name) { held.Remove(name); }
		/// <summary>Finger goes down (or moves) at a GUI point; finger 0 is also the mouse.</summary>
		public static void FingerDown(int finger, float x, float y) {
			fingers[finger] = new Vector2(x, y);
			if (finger == 0) pointer = fingers[0];
		}
		public static void FingerUp(int finger) { fingers.Remove(finger); }

		// GUI.Button is true on the frame the pointer is released inside its rect, once a frame.
		internal static bool Clicked(Rect r) {
			if (clickUsed || fingers.ContainsKey(0) || !pointerBefore || !r.Contains(pointer)) return false;
			return clickUsed = true;
		}
		internal static bool Held(Rect r) { return fingers.ContainsKey(0) && r.Contains(pointer); }

		internal static void EndFrame() { before = new HashSet<string>(held); pointerBefore = fingers.ContainsKey(0); }
		internal static void Reset() {
			held.Clear(); before.Clear(); axes.Clear(); fingers.Clear();
			pointerBefore = false; acceleration = Vector3.zero;
		}
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen {
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 480;
		public static ScreenOrientation orientation { get; set; }
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Debug {
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld {
		static AndroidActivityIndicatorStyle style;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle s) { style = s; }
		public static void StartActivityIndicator() { Engine.Log("activity indicator: " + style); }
	}
}
