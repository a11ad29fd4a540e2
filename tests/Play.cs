// Shared start for the tests: each plays the host's scenes the way the host does, from cleared
// PlayerPrefs, one test at a time (the scripts keep state in statics).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable {
	protected Play() {
		Engine.Writer = line => { };
		PlayerPrefs.DeleteAll();
		// A fresh launch: these statics are not reset by any scene's Start.
		MainMenuNew.IsSound = true;
		PlayerCar_Script.isParkingGear = true;
	}

	protected static void Start(int level, params string[] commands) { Host.Start(level); Run(commands); }
	protected static void Run(params string[] commands) { foreach (string c in commands) Host.Run(c); }
	protected static T Get<T>(string name) where T : Component { return Host.Find(name).GetComponent<T>(); }
	protected static Transform At(string name) { return Host.Find(name).transform; }
	protected static bool Printed(string line) { return Engine.Output.Contains(line); }
	protected static int Drawn(string item) { return Engine.Drawn.Count(d => d.StartsWith(item)); }
	protected static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual); }

	// No script threw and no command failed.
	public void Dispose() { Assert.DoesNotContain(Engine.Output, line => line.StartsWith("error")); }
}
