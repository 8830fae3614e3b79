// Stand-in for the Unity engine's static services (Debug, Time, Input, Screen, PlayerPrefs, Application,
// SceneManager) and the Android JNI classes, written for this project from the calls the game makes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { EngineHost.Output.WriteLine(message == null ? "Null" : message.ToString()); }
	}

	// Each frame is one fixed step of 0.02 s, scaled by timeScale.
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale = 1f;
		public static int frameCount { get { return EngineHost.FrameCount; } }

		internal static void Reset() { time = 0f; deltaTime = 0f; timeScale = 1f; }
	}

	// Set by the player through EngineHost; a key press lasts one frame, mouse button 0 is held from down to up.
	public static class Input
	{
		internal static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
		internal static Vector3? pendingDown, pendingUp, pendingMove;
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
		static bool held, down, up;

		public static Vector3 mousePosition { get; private set; }

		internal static void NextFrame()
		{
			released = keys;
			keys = new HashSet<KeyCode>(pendingKeys);
			pendingKeys.Clear();
			down = pendingDown.HasValue;
			up = pendingUp.HasValue;
			if (down) { mousePosition = pendingDown.Value; held = true; }
			if (up) { mousePosition = pendingUp.Value; held = false; }
			else if (held && pendingMove.HasValue) mousePosition = pendingMove.Value;
			pendingDown = pendingUp = pendingMove = null;
		}

		internal static void Reset()
		{
			pendingKeys.Clear();
			keys.Clear();
			released.Clear();
			pendingDown = pendingUp = pendingMove = null;
			held = down = up = false;
			mousePosition = Vector3.zero;
		}

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static int touchCount { get { return touches.Length; } }

		// Mouse button 0 as one finger: Began when pressed, Stationary while held, Ended when released.
		public static Touch[] touches
		{
			get
			{
				if (!down && !up && !held) return new Touch[0];
				TouchPhase phase = down ? TouchPhase.Began : up ? TouchPhase.Ended : TouchPhase.Stationary;
				return new[] { new Touch { phase = phase, position = mousePosition } };
			}
		}
	}

	public static class Screen
	{
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	// Kept in a plain text file (JSON, one key a line), loaded on first use and saved after each change
	// (at the end of the frame while one runs).
	public static class PlayerPrefs
	{
		static string path = "playerprefs.txt";
		static SortedDictionary<string, object> prefs;
		static bool changed;

		public static string FilePath { get { return path; } set { path = value; prefs = null; changed = false; } }

		// Every key with its int or string value, for the player.
		public static IDictionary<string, object> All
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);
				if (File.Exists(path))
					foreach (JsonProperty p in JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateObject())
						prefs[p.Name] = p.Value.ValueKind == JsonValueKind.Number ? (object)p.Value.GetInt32() : p.Value.GetString();
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { object v; return All.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return All.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { All[key] = value; Changed(); }
		public static void SetString(string key, string value) { All[key] = value; Changed(); }
		public static void DeleteAll() { All.Clear(); Changed(); }

		static void Changed()
		{
			changed = true;
			if (!EngineHost.inFrame) Save();
		}

		internal static void Save()
		{
			if (!changed) return;
			changed = false;
			File.WriteAllText(path, JsonSerializer.Serialize(prefs, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
		}
	}

	public static class Application
	{
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string productName { get { return "Game"; } }
		public static string version { get { return "1.0"; } }
		public static bool runInBackground;

		public static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation load = new AsyncOperation { scene = index };
			EngineHost.loads.Add(load);
			return load;
		}

		public static void OpenURL(string url) { EngineHost.Output.WriteLine("OpenURL " + url); }
		public static void Quit() { EngineHost.QuitRequested = true; }
	}

	public class AndroidJavaObject
	{
		internal readonly string javaName;

		public AndroidJavaObject(string className, params object[] args) { javaName = className; }

		public void Call(string methodName, params object[] args)
		{
			EngineHost.Output.WriteLine("AndroidJavaObject " + javaName + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(javaName + "." + fieldName) : default(T);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Loads at the start of the next frame (at once outside a frame).
		public static void LoadScene(int sceneBuildIndex)
		{
			if (EngineHost.inFrame) EngineHost.sceneToLoad = sceneBuildIndex; else EngineHost.LoadScene(sceneBuildIndex);
		}
	}
}
