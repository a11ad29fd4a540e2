// Stand-in for the Unity engine's assets, saved settings, sound, camera, renderer and immediate-mode
// GUI. Resources load the files under Resources/ beside the binaries; GUI records what a frame draws
// (Engine.Drawn) instead of rendering it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object {
		public float length;
	}
	public class Font : Object { }

	public static class Resources {
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static readonly Dictionary<string, Type> kinds = new Dictionary<string, Type> { { ".png", typeof(Texture2D) }, { ".wav", typeof(AudioClip) }, { ".ttf", typeof(Font) } };

		// The asset at path in Resources/, typed by its extension; null when absent.
		public static Object Load(string path) {
			if (loaded.TryGetValue(path, out Object asset)) return asset;
			foreach (KeyValuePair<string, Type> kind in kinds) {
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + kind.Key);
				if (File.Exists(file)) {
					asset = (Object)Activator.CreateInstance(kind.Value);
					asset.name = path;
					// A clip lasts its samples after the 44-byte WAV header over the header's byte rate.
					if (asset is AudioClip clip) {
						byte[] wav = File.ReadAllBytes(file);
						// Unity reports a clip's true decoded length. This stub reckons it from
						// the file size alone, assuming a 44-byte header and the byte rate at
						// offset 28, so a file with extra header chunks comes out longer.
						clip.length = (wav.Length - 44f) / BitConverter.ToInt32(wav, 28);
					}
				}
			}
			return loaded[path] = asset;
		}

		public static Object Load(string path, Type systemTypeInstance) {
			Object asset = Load(path);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs";
		static Dictionary<string, object> values;

		// Read back from the file in the working directory the first time they are used.
		static Dictionary<string, object> Values {
			get {
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FileName))
					foreach (string[] p in File.ReadAllLines(FileName).Select(l => l.Split('\t')).Where(p => p.Length == 3))
						values[p[1]] = p[0] == "int" ? (object)int.Parse(p[2]) : p[2];
				return values;
			}
		}

		public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }
		/// <summary>
		/// Only this call writes the file. Unity also writes preferences when the application
		/// quits, but this stub's Application.Quit never calls Save, so unsaved values are lost at
		/// exit.
		/// </summary>
		public static void Save() {
			File.WriteAllLines(FileName, Values.Select(p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// In Unity, isPlaying turns false when a non-looping clip ends. Here it stays true until
		/// Stop is called.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void PlayDelayed(float delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { Engine.Log("audio: " + name + " plays " + (clip == null ? "null" : clip.name)); }
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
	}

	public class Material : Object {
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }
		public override string ToString() { return string.Join(" ", floats.Select(f => f.Key + "=" + f.Value)); }
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class GUITexture : Behaviour { }

	public enum FontStyle { Normal, Bold }
	public enum TextAnchor { UpperLeft, MiddleCenter }

	[Serializable]
	public class GUIStyleState {
		public Texture2D background;
		public Color textColor;
	}

	[Serializable]
	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
		public TextAnchor alignment;
	}

	public class GUISkin : Object { }

	public static class GUI {
		public static GUISkin skin { get; set; }

		static string Name(Texture t) { return t == null ? "(none)" : t.name; }
		static void Record(string kind, Rect r, string what) { Engine.drawing.Add(kind + " " + what + " at " + r); }

		public static void DrawTexture(Rect position, Texture image) { Record("texture", position, Name(image)); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("box", position, "\"" + text + "\""); }

		public static bool Button(Rect position, string text, GUIStyle style) {
			Record("button", position, text != "" ? "\"" + text + "\"" : Name(style.normal.background));
			return Input.Clicked(position);
		}

		public static bool RepeatButton(Rect position, string text, GUIStyle style) {
			Record("repeatbutton", position, text != "" ? "\"" + text + "\"" : Name(style.normal.background));
			return Input.Held(position);
		}
	}
}
