// Stand-in for the Unity engine: objects, components, the transform and the MonoBehaviour life
// cycle that Host drives frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Destruction takes effect at once in this stub, so the object reads as null in the same
		/// frame, while Unity waits until the end of the current frame. A Transform is skipped
		/// silently here, where Unity logs an error.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go && go) go.DestroyTree();
			else if (o is Component c && !(c is Transform) && c) {
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				Host.coroutines.RemoveAll(r => r.owner == c);
			}
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			// The cast means only a GameObject can be cloned in this stub. Unity also accepts a
			// component and returns the matching component of the clone.
			GameObject copy = Copy((GameObject)original, map);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in map.Values.OfType<Component>())
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
		{
			var go = new GameObject(original.name) { tag = original.tag, active = original.active };
			map[original] = go;
			map[original.transform] = go.transform;
			go.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform))) {
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
				if (copy is MonoBehaviour m) {
					m.registered = m.awake = m.started = false;
					Host.Register(m);
				}
			}
			foreach (Transform child in original.transform.children.ToList())
				Copy(child.gameObject, map).transform.parent = go.transform;
			return go;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value) Host.WakeUp(this);
			else Host.coroutines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
		}

		/// <summary>
		/// Matches the whole name only. Unity also reads a name that contains slashes as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => r.m_Type0.IsInstanceOfType(c))) AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (c is MonoBehaviour m) {
				// As a scene's serialized fields: strings are empty and arrays have no elements, never null.
				foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (f.GetValue(c) == null && (f.FieldType == typeof(string) || f.FieldType.IsArray))
						f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : "");
				Host.Register(m);
			}
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
				if (found == null && child.gameObject.activeInHierarchy) found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}
		public T GetComponentInParent<T>()
		{
			T found = GetComponent<T>();
			return found == null && transform.parent != null ? transform.parent.gameObject.GetComponentInParent<T>() : found;
		}
		public bool CompareTag(string tag) { return this.tag == tag; }

		internal void DestroyTree()
		{
			foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyTree();
			transform.parent = null;
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			Host.objects.Remove(this);
			Host.coroutines.RemoveAll(r => r.owner.gameObject == this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
	}

	public class Transform : Component
	{
		// Plain: every position and rotation is a world value, and the local ones equal them.
		public Vector3 position = Vector3.zero;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 localEulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub: setting it calls no OnEnable or OnDisable, which Unity does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool registered, awake, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			Host.Step(c);
			return c;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double until;
		internal int frame;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
