// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour), written for this project from the calls the game makes. Scene objects that the game
// looks up but that no scene holds come as blank placeholders (shared/DESIGN.md "No scene, no art").
using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Gone(Object o) { return o is null || o.destroyed; }
		public static implicit operator bool(Object exists) { return !Gone(exists); }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// Destroyed at the end of the frame (at once outside a frame).
		public static void Destroy(Object obj)
		{
			if (Gone(obj)) return;
			if (EngineHost.inFrame) EngineHost.toDestroy.Add(obj); else DestroyImmediate(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (Gone(obj)) return;
			GameObject g = obj as GameObject;
			Component c = obj as Component;
			if (g != null)
			{
				foreach (Transform child in g.transform.children.ToArray()) DestroyImmediate(child.gameObject);
				foreach (Component k in g.components.ToArray()) Kill(k);
				Transform p = g.transform.parent;
				if (p != null) { p.children.Remove(g.transform); p.lost.Add(g.name); }
				EngineHost.objects.Remove(g);
				EngineHost.destroyedNames.Add(g.name);
			}
			else if (c != null && !(c is Transform)) Kill(c);
			obj.destroyed = true;
		}

		static void Kill(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				if (b.awoken) EngineHost.Call(b, "OnDestroy");
				EngineHost.behaviours.Remove(b);
				EngineHost.jobs.RemoveAll(j => ReferenceEquals(j.owner, b));
			}
			c.gameObject.components.Remove(c);
			c.destroyed = true;
			EngineHost.destroyedTypes.Add(c.GetType());
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Instantiate(original);
			Transform t = o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
			t.position = position;
			t.rotation = rotation;
			return o;
		}

		// A missing (null) prefab gives a blank object.
		public static T Instantiate<T>(T original) where T : Object
		{
			if (Gone(original))
			{
				GameObject blank = EngineHost.Placeholder("New Game Object(Clone)");
				return typeof(T) == typeof(GameObject) || typeof(T) == typeof(Object) ? (T)(Object)blank : (T)(Object)blank.GetComponent(typeof(T));
			}
			GameObject g = original as GameObject;
			if (g == null) g = ((Component)(Object)original).gameObject;
			GameObject copy = Clone(g, null);
			if (g == (Object)original) return (T)(Object)copy;
			return (T)(Object)copy.components[g.components.IndexOf((Component)(Object)original)];
		}

		static GameObject Clone(GameObject g, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? g.name + "(Clone)" : g.name) { tag = g.tag, placeholder = g.placeholder };
			if (parent != null) copy.transform.Attach(parent);
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.localEulerAngles = g.transform.localEulerAngles;
			copy.transform.localScale = g.transform.localScale;
			List<Component> added = new List<Component>();
			foreach (Component c in g.components)
			{
				if (c is Transform) continue;
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour) { ((MonoBehaviour)k).awoken = false; ((MonoBehaviour)k).started = false; }
				copy.components.Add(k);
				added.Add(k);
			}
			foreach (Transform child in g.transform.children.ToArray()) Clone(child.gameObject, copy.transform);
			foreach (Component k in added) EngineHost.Added(k);
			return copy;
		}

		// With none there, a blank object holding a T (null once a T was destroyed).
		public static T FindObjectOfType<T>() where T : Object
		{
			Object[] all = FindObjectsOfType(typeof(T));
			if (all.Length > 0 || typeof(T).IsAbstract || !typeof(Component).IsAssignableFrom(typeof(T)) || EngineHost.destroyedTypes.Contains(typeof(T))) return all.Length > 0 ? (T)all[0] : null;
			return (T)(Object)EngineHost.Placeholder(typeof(T).Name).GetComponent(typeof(T));
		}

		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }

		// The array's runtime type is type[], so "as T[]" works.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in EngineHost.objects)
			{
				if (type.IsInstanceOfType(g)) found.Add(g);
				foreach (Component c in g.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool placeholder;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		// A name that no live object has gives a blank object of that name, or null once one of that name was destroyed.
		// A name with "/" that no object has is a path: the first object, then its children.
		public static GameObject Find(string name)
		{
			foreach (GameObject g in EngineHost.objects) if (g.name == name) return g;
			if (name.Contains('/'))
			{
				string[] path = name.Split('/');
				Transform t = Find(path[0])?.transform;
				for (int i = 1; i < path.Length && t != null; i++) t = t.Find(path[i]);
				return t?.gameObject;
			}
			return EngineHost.destroyedNames.Contains(name) ? null : EngineHost.Placeholder(name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject g in EngineHost.objects) if (g.tag == tag) return g;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) { return EngineHost.objects.FindAll(g => g.tag == tag).ToArray(); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// On a blank placeholder a missing component is added blank; elsewhere null, as in Unity.
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return placeholder && !type.IsAbstract ? AddComponent(type) : null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) where T : Component
		{
			foreach (Component c in t.gameObject.components) if (c is T) found.Add((T)c);
			foreach (Transform child in t.children) Collect(child, found);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			EngineHost.Added(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
	}

	// Positions follow the parent's position, rotation and scale; rotations are kept as Euler angles.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal readonly HashSet<string> lost = new HashSet<string>();
		Vector3 euler;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		// A child name this transform doesn't hold gives a blank child (null once a child of that name was destroyed).
		public Transform Find(string name)
		{
			foreach (Transform t in children) if (t.name == name) return t;
			if (lost.Contains(name)) return null;
			Transform blank = EngineHost.Placeholder(name).transform;
			blank.Attach(this);
			return blank;
		}

		internal void Attach(Transform p)
		{
			parentTransform = p;
			p.children.Add(this);
		}

		// Keeps the world position, rotation and scale, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 pos = position, rot = eulerAngles, scale = lossyScale;
				if (parentTransform is not null) parentTransform.children.Remove(this);
				parentTransform = null;
				if (value is not null) Attach(value);
				position = pos;
				eulerAngles = rot;
				localScale = value is null ? scale : Divide(scale, value.lossyScale);
			}
		}

		public Vector3 lossyScale { get { return parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set { localPosition = parentTransform is null ? value : Divide(Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale); }
		}

		public Vector3 localEulerAngles { get { return euler; } set { euler = Wrap(value); } }
		public Quaternion localRotation { get { return Quaternion.Euler(euler); } set { euler = Wrap(value.eulerAngles); } }

		public Quaternion rotation
		{
			get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return parentTransform is null ? euler : rotation.eulerAngles; }
			set { if (parentTransform is null) euler = Wrap(value); else rotation = Quaternion.Euler(value); }
		}

		public void Rotate(Vector3 angles) { euler = Wrap(euler + angles); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Translate(Vector3 by) { position = position + rotation * by; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		static float Wrap(float a) { return (a % 360f + 360f) % 360f; }
		static Vector3 Wrap(Vector3 e) { return new Vector3(Wrap(e.x), Wrap(e.y), Wrap(e.z)); }
		static float Divide(float a, float b) { return b == 0f ? a : a / b; }
		static Vector3 Divide(Vector3 a, Vector3 b) { return new Vector3(Divide(a.x, b.x), Divide(a.y, b.y), Divide(a.z, b.z)); }
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour && ((MonoBehaviour)this).awoken) EngineHost.Call((MonoBehaviour)this, value ? "OnEnable" : "OnDisable");
			}
		}

		public bool isActiveAndEnabled { get { return on && !destroyed; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Runs the method of that name when the time has come; a name with no method does nothing, as in Unity.
		public void Invoke(string methodName, float time)
		{
			EngineHost.jobs.Add(new EngineHost.Job { owner = this, method = methodName, due = Time.time + time });
		}

		public void CancelInvoke(string methodName)
		{
			EngineHost.jobs.RemoveAll(j => ReferenceEquals(j.owner, this) && j.method == methodName);
		}

		// Runs to the first yield now; then on as its yields allow (null: next frame, WaitForSeconds, AsyncOperation).
		public void StartCoroutine(IEnumerator routine)
		{
			EngineHost.Job job = new EngineHost.Job { owner = this, routine = routine };
			if (EngineHost.Step(job)) EngineHost.jobs.Add(job);
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A scene load: progress climbs to 0.9 a tenth a frame; once allowSceneActivation lets it, the scene loads at
	// the start of the next frame.
	public class AsyncOperation
	{
		internal int scene, steps;
		public float progress { get; private set; }
		public bool isDone { get; private set; }
		public bool allowSceneActivation = true;

		internal void Step()
		{
			if (progress >= 0.9f && allowSceneActivation)
			{
				progress = 1f;
				isDone = true;
				EngineHost.loads.Remove(this);
				EngineHost.sceneToLoad = scene;
			}
			else progress = Math.Min(9, ++steps) / 10f;
		}
	}
}
