// The start: a console program that plays the engine's part. It registers the build list, builds
// each scene's objects (Scenes.cs), steps frames through the engine stand-in and takes typed
// commands on standard input, one a line (README.md lists them).
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host {
	/// <summary>
	/// The names are matched elsewhere: Scenes.Build switches on them, and it reads the level
	/// number from the text after "level". Index 0, "main manu", is where Main starts, and the load
	/// command looks up a name by its position here.
	/// </summary>
	public static readonly string[] BuildList = { "main manu", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "levelmenu", "loader" };

	/// <summary>Starts the player afresh at a build index.</summary>
	public static void Start(int level) {
		// Reset comes first because it also clears the build list's scene objects, input and time,
		// so a restart never keeps objects from an earlier run.
		Engine.Reset();
		Engine.BuildList = BuildList;
		// BuildScene has to be set before Load, because Load calls it at once to fill the scene.
		Engine.BuildScene = Scenes.Build;
		Engine.Load(level);
	}

	public static void Main() {
		Start(0);
		string line;
		// Reading stops at the end of input, when ReadLine gives null, or once a script has called
		// Application.Quit.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same whatever the machine's locale is.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Run(string line) {
		// Words are split at spaces; a name with spaces goes in double quotes ("Main Camera").
		string[] w = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
		// Blank lines and lines that begin with # are skipped.
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		// A command with too few words, a number that won't parse or an unknown object throws
		// here. The error is logged and the next line is still read.
		try {
			switch (w[0]) {
				case "frames": Frames(w.Length > 1 ? int.Parse(w[1]) : 1); break;
				// A GUI button fires only on the frame the pointer is lifted after being down on
				// an earlier frame. So a tap needs two frames: one with finger 0 down, then one
				// after it is lifted.
				case "tap": Input.FingerDown(0, F(w[1]), F(w[2])); Frames(1); Input.FingerUp(0); Frames(1); break;
				// The finger stays down across frames until a matching release. The finger id
				// defaults to 0, which also acts as the mouse pointer.
				case "hold": Input.FingerDown(w.Length > 3 ? int.Parse(w[3]) : 0, F(w[1]), F(w[2])); break;
				case "release": Input.FingerUp(w.Length > 1 ? int.Parse(w[1]) : 0); break;
				case "key": Input.PressKey(w[1]); break;
				case "unkey": Input.ReleaseKey(w[1]); break;
				case "axis": Input.SetAxis(w[1], F(w[2])); break;
				// Only the sideways tilt (x) is set; y and z are always zero.
				case "tilt": Input.acceleration = new Vector3(F(w[1]), 0, 0); break;
				case "hit": Engine.Collide(Find(w[1]), Find(w[2])); break;
				case "enter": Engine.Trigger(Find(w[1]), Find(w[2]), true); break;
				case "exit": Engine.Trigger(Find(w[1]), Find(w[2]), false); break;
				case "set": Set(Find(w[1]), w[2], w.Skip(3).ToArray()); break;
				case "call": Call(Find(w[1]), w[2], w.Skip(3).ToArray()); break;
				case "inspect": Inspect(Find(w[1])); break;
				case "show": foreach (string d in Engine.Drawn) Console.WriteLine(d); break;
				// A number is taken as a build index; any other word is looked up by name in
				// BuildList.
				case "load": Engine.Load(int.TryParse(w[1], out int n) ? n : Array.IndexOf(BuildList, w[1])); break;
				default: Console.WriteLine("unknown command: " + w[0]); break;
			}
		} catch (Exception e) {
			// Methods called through reflection wrap a script's exception, so its inner message is
			// the one shown.
			Engine.Log("error: " + line + ": " + (e.InnerException ?? e).Message);
		}
	}

	static void Frames(int n) {
		// Stops early if a frame asked to quit.
		for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Step();
	}

	public static GameObject Find(string name) {
		// With duplicate names, the first object in the engine's list wins.
		GameObject o = Engine.Objects.FirstOrDefault(g => g.name == name);
		if (o == null) throw new ArgumentException("no object named " + name);
		return o;
	}

	static Component Part(GameObject o, string typeName) {
		// Matches on the short class name, so "Rigidbody" finds the first component of that exact
		// type.
		Component c = o.GetComponents(typeof(Component)).FirstOrDefault(k => k.GetType().Name == typeName);
		if (c == null) throw new ArgumentException(o.name + " has no " + typeName);
		return c;
	}

	static object Value(Type t, string[] v) {
		if (t == typeof(Vector3)) return new Vector3(F(v[0]), F(v[1]), F(v[2]));
		if (t == typeof(Quaternion)) return Quaternion.Euler(F(v[0]), F(v[1]), F(v[2]));
		if (t == typeof(GameObject)) return Find(v[0]);
		// Any other type goes through Convert.ChangeType on the words joined with spaces, for
		// example "true" for a bool or "3" for an int. Vector3 and Quaternion take three words
		// each, with Quaternion given as Euler angles.
		return Convert.ChangeType(string.Join(" ", v), t, CultureInfo.InvariantCulture);
	}

	// set OBJECT Component.member VALUE...: a field or property, as physics or placement would set it.
	static void Set(GameObject o, string target, string[] values) {
		string[] p = target.Split('.');
		Component c = Part(o, p[0]);
		// Only public members are found. First throws when the name is missing, and the catch in
		// Run logs it.
		MemberInfo m = c.GetType().GetMember(p[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).First();
		if (m is FieldInfo f) f.SetValue(c, Value(f.FieldType, values));
		else ((PropertyInfo)m).SetValue(c, Value(((PropertyInfo)m).PropertyType, values));
	}

	// call OBJECT Component.method [ARGS]: what the engine or another object would call; a coroutine is started.
	static void Call(GameObject o, string target, string[] args) {
		string[] p = target.Split('.');
		Component c = Part(o, p[0]);
		// The method is chosen by name and argument count. Each argument is converted from a
		// single word.
		MethodInfo m = c.GetType().GetMethods().First(k => k.Name == p[1] && k.GetParameters().Length == args.Length);
		object r = m.Invoke(c, m.GetParameters().Select((q, i) => Value(q.ParameterType, new[] { args[i] })).ToArray());
		// A method that returns IEnumerator only builds the routine, so it is started here as the
		// engine would start it.
		if (r is IEnumerator routine) ((MonoBehaviour)c).StartCoroutine(routine);
	}

	static string Show(object v) {
		// Engine objects print as their names. Material is the exception, because its ToString
		// lists its float values.
		if (v is UnityEngine.Object u && !(v is Material)) return u.name;
		if (v is Array a) return "[" + string.Join(", ", a.Cast<object>().Select(Show)) + "]";
		return v == null ? "null" : Convert.ToString(v, CultureInfo.InvariantCulture);
	}

	static void Inspect(GameObject o) {
		Console.WriteLine(o.name + (o.activeSelf ? "" : " (inactive)") + " tag " + o.tag + " at " + o.transform.position + " euler " + o.transform.eulerAngles);
		foreach (Component c in o.GetComponents(typeof(Component))) {
			Console.WriteLine("  " + c.GetType().Name + (c is Behaviour b && !b.enabled ? " (disabled)" : ""));
			// DeclaredOnly leaves out inherited members such as enabled, so only the script's own
			// fields and properties are listed.
			foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)) {
				object v;
				if (m is FieldInfo f) v = f.GetValue(c);
				else if (m is PropertyInfo p && p.GetIndexParameters().Length == 0) v = p.GetValue(c);
				else continue;
				Console.WriteLine("    " + m.Name + " = " + Show(v));
			}
		}
	}
}
