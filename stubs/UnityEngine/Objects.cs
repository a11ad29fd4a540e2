// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the members the scripts call. The frame loop that drives them
// is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Models objects, components and the transform hierarchy: a new GameObject registers with
	/// Engine and gets a Transform, Attach runs Awake and OnEnable through Engine.Call, and
	/// Transform derives world values through its parent chain.
	/// </summary>
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		// Clones a GameObject with copies of its components, placed at position and rotation.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Children are not cloned and each component is a shallow copy that shares arrays and
			// other references with the original; Unity clones the whole hierarchy and copies
			// serialized data.
			foreach (Component c in source.components.Where(c => !(c is Transform)))
				copy.Attach((Component)c.MemberwiseClone());
			return copy;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) {
			if (active == value) return;
			active = value;
			// Deactivating calls no OnDisable, and activating skips the parent check and the
			// children, unlike Unity.
			if (value)
				foreach (Behaviour b in components.OfType<Behaviour>().Where(b => b.enabled))
					Engine.Call(b, "OnEnable");
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) { return Attach((Component)Activator.CreateInstance(type)); }

		// As the engine's deserialisation does, each null public field of a serializable class gets a
		// new instance and each null public array an empty one; then Awake and OnEnable run.
		internal Component Attach(Component c) {
			c.gameObject = this;
			if (c is Behaviour copied) copied.started = false;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.GetValue(c) != null) continue;
				if (f.FieldType.IsArray)
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsDefined(typeof(SerializableAttribute), false) && f.FieldType.IsClass && f.FieldType != typeof(string) && !typeof(Object).IsAssignableFrom(f.FieldType))
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
			components.Add(c);
			// Awake runs even on an inactive object; Unity defers it until the object is first
			// activated.
			Engine.Call(c, "Awake");
			if (c is Behaviour b && b.enabled && activeInHierarchy) Engine.Call(c, "OnEnable");
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }

		public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(o => o.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Active().FirstOrDefault(o => o.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Active().Where(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object {
		GameObject owner;
		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
	}

	public class Behaviour : Component {
		bool on = true;
		internal bool started;
		public bool enabled {
			get { return on; }
			set {
				if (on == value) return;
				on = value;
				// Disabling calls no OnDisable here, unlike Unity.
				if (value && gameObject.activeInHierarchy) Engine.Call(this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Time.time + time });
		}

		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			Engine.Advance(c);
			return c;
		}

		// As in the engine, this stops only coroutines started by that name (StartCoroutine(string),
		// which the scripts never call): one started from an IEnumerator runs on.
		public void StopCoroutine(string methodName) { }
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int resumeFrame;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class AsyncOperation : YieldInstruction {
		internal int level;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	public enum Space { World, Self }

	public class Transform : Component {
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// Setting the parent keeps the world position and rotation, as the engine does.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo) {
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}

		// Turns angle degrees about the axis in local space; the axis length does not matter.
		public void Rotate(Vector3 axis, float angle) { localRot = localRot * Quaternion.AngleAxis(angle, axis); }

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * p; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
	}
}
