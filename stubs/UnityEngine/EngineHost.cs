// Stand-in for the Unity engine's player loop, written for this project: the host side that the console
// player (stubs/Player) drives. It holds the live objects, runs frames (shared/DESIGN.md "Frames"),
// loads the player's scenes and takes the player's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static TextWriter Output = Console.Out;
		public static Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		public static int LoadedScene = -1;
		public static bool QuitRequested;
		public static int FrameCount;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static readonly HashSet<string> destroyedNames = new HashSet<string>();
		internal static readonly HashSet<Type> destroyedTypes = new HashSet<Type>();
		internal static readonly List<Job> jobs = new List<Job>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static int sceneToLoad = -1;
		internal static bool inFrame;
		static List<MonoBehaviour> building;
		static readonly HashSet<string> reported = new HashSet<string>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		// A pending Invoke (method) or coroutine (routine) of a script.
		internal class Job
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due = float.NegativeInfinity;
			public int frame = -1;
			public AsyncOperation load;
			public bool Ready { get { return Time.time >= due && FrameCount > frame && (load == null || load.isDone); } }
		}

		public static void Reset()
		{
			Clear();
			LoadedScene = -1;
			FrameCount = 0;
			QuitRequested = false;
			inFrame = false;
			reported.Clear();
			Time.Reset();
			Input.Reset();
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		static void Clear()
		{
			foreach (GameObject g in objects.ToArray())
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			toDestroy.Clear();
			destroyedNames.Clear();
			destroyedTypes.Clear();
			jobs.Clear();
			loads.Clear();
			sceneToLoad = -1;
		}

		// Destroys all objects, then builds the scene; the new components wake once all of it is there.
		public static void LoadScene(int index)
		{
			Clear();
			LoadedScene = index;
			building = new List<MonoBehaviour>();
			try { Scenes[index](); }
			finally
			{
				List<MonoBehaviour> woken = building;
				building = null;
				foreach (MonoBehaviour b in woken) Wake(b);
			}
		}

		// A blank placeholder for a scene object that isn't there (shared/DESIGN.md "No scene, no art").
		public static GameObject Placeholder(string name)
		{
			return new GameObject(name) { placeholder = true };
		}

		// A prefab of the missing art: a blank object kept out of the scene (nothing finds or runs it), holding
		// the components named, which Instantiate copies into the scene; it, its children and its copies give
		// any other component asked for, as a blank placeholder does.
		public static GameObject Prefab(string name, Transform parent, params Type[] components)
		{
			GameObject g = Placeholder(name);
			objects.Remove(g);
			if (parent != null) g.transform.Attach(parent);
			foreach (Type t in components)
			{
				Component c = (Component)Activator.CreateInstance(t, true);
				c.gameObject = g;
				g.components.Add(c);
			}
			return g;
		}

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			behaviours.Add(b);
			if (building != null) building.Add(b); else Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (b.destroyed || b.awoken) return;
			b.awoken = true;
			Call(b, "Awake");
			if (b.enabled && !b.destroyed) Call(b, "OnEnable");
		}

		// A scene asked for in the last frame loads first.
		public static void Frame()
		{
			if (sceneToLoad >= 0) LoadScene(sceneToLoad);
			inFrame = true;
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.NextFrame();
			MouseDownMessage();
			MonoBehaviour[] all = behaviours.ToArray();
			foreach (MonoBehaviour b in all) if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in all) if (Runs(b) && b.started) Call(b, "Update");
			foreach (MonoBehaviour b in all) if (Runs(b) && b.started) Call(b, "LateUpdate");
			if (Time.timeScale > 0f) foreach (MonoBehaviour b in all) if (Runs(b) && b.started) Call(b, "FixedUpdate");
			foreach (AsyncOperation load in loads.ToArray()) load.Step();
			foreach (Job job in jobs.ToArray())
			{
				if (!jobs.Contains(job) || !job.Ready) continue;
				if (job.routine != null) { if (!Step(job)) jobs.Remove(job); continue; }
				jobs.Remove(job);
				Call(job.owner, job.method);
			}
			foreach (Object o in toDestroy.ToArray()) Object.DestroyImmediate(o);
			toDestroy.Clear();
			FrameCount++;
			inFrame = false;
			PlayerPrefs.Save();
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled; }

		// A press on a collider sends OnMouseDown to the scripts of its object, as a message: off ones too.
		static void MouseDownMessage()
		{
			RaycastHit hit;
			if (!Input.GetMouseButtonDown(0) || Camera.main == null || !Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) return;
			foreach (Component c in hit.collider.gameObject.components.ToArray())
				if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnMouseDown");
		}

		// Takes a built scene object and its children out of the scene: unlike the blank prefab above, they stay
		// real objects; GameObject.Find gives null for their names until an instance is there.
		public static GameObject Prefab(GameObject g)
		{
			foreach (Transform t in g.GetComponentsInChildren<Transform>())
			{
				objects.Remove(t.gameObject);
				destroyedNames.Add(t.gameObject.name);
				foreach (Component c in t.gameObject.components)
				{
					behaviours.Remove(c as MonoBehaviour);
					if (building != null) building.Remove(c as MonoBehaviour);
				}
			}
			return g;
		}

		// Moves a coroutine to its next yield; false when it has ended.
		internal static bool Step(Job job)
		{
			try
			{
				if (!job.routine.MoveNext()) return false;
			}
			catch (Exception e) { Report(e); return false; }
			object wait = job.routine.Current;
			job.load = wait as AsyncOperation;
			job.frame = FrameCount;
			job.due = wait is WaitForSeconds ? Time.time + ((WaitForSeconds)wait).seconds : float.NegativeInfinity;
			return true;
		}

		// Runs a script's method of that name (any access, no parameters) if it has one; an exception is printed, not thrown.
		internal static void Call(MonoBehaviour target, string name)
		{
			Tuple<Type, string> key = Tuple.Create(target.GetType(), name);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = key.Item1; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m == null) return;
			try { m.Invoke(target, null); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		// Prints a script's exception once per distinct message, with its type and top frame.
		internal static void Report(Exception e)
		{
			StackFrame top = new StackTrace(e, false).GetFrame(0);
			MethodBase at = top == null ? null : top.GetMethod();
			string line = e.GetType().Name + ": " + e.Message + (at == null ? "" : " (at " + at.DeclaringType.Name + "." + at.Name + ")");
			if (reported.Add(line)) Output.WriteLine(line);
		}

		public static void PressKey(KeyCode k) { Input.pendingKeys.Add(k); }
		public static void MouseDown(Vector3 screenPos) { Input.pendingDown = screenPos; }
		public static void MouseUp(Vector3 screenPos) { Input.pendingUp = screenPos; }
		public static void MouseMove(Vector3 screenPos) { Input.pendingMove = screenPos; } // while the button is held

		// Screen and world map one to one through the main camera's position, the screen's (0, 0) at its bottom-left corner.
		public static Vector3 WorldToScreen(Vector3 world)
		{
			Camera cam = Camera.main;
			Vector3 c = cam == null ? Vector3.zero : cam.transform.position;
			return new Vector3(world.x - c.x + Screen.width / 2, world.y - c.y + Screen.height / 2, 0f);
		}
	}
}
