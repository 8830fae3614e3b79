// Stand-in for the Unity player, written for this project: starts the game (scene 0, then scene 1) and
// runs the typed commands of shared/DESIGN.md, turning taps into input frames of the engine stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class Host
{
	const int FramesAfterPress = 3;
	readonly string prefsPath;
	readonly TextWriter output;
	int placed;
	readonly HashSet<GameObject> blanks = new HashSet<GameObject>();
	bool quit;

	public Host(string prefsPath, TextWriter output)
	{
		this.prefsPath = prefsPath;
		this.output = output;
	}

	// True after "quit" or Application.Quit.
	public bool Done { get { return quit || EngineHost.QuitRequested; } }

	// Loads scene 0 and runs frames until scene 1 is there, printing the loading screen's texts as they change.
	public void Start()
	{
		EngineHost.Reset();
		EngineHost.Output = output;
		EngineHost.Scenes = Scenes.All();
		PlayerPrefs.FilePath = prefsPath;
		EngineHost.LoadScene(0);
		Dictionary<TextMesh, string> shown = new Dictionary<TextMesh, string>();
		for (int i = 0; i < 500 && EngineHost.LoadedScene == 0 && !Done; i++)
		{
			EngineHost.Frame();
			if (EngineHost.LoadedScene != 0) break;
			foreach (TextMesh t in Object.FindObjectsOfType<TextMesh>())
			{
				string old;
				if (t.text != "" && !(shown.TryGetValue(t, out old) && old == t.text)) output.WriteLine(t.name + ": " + t.text);
				shown[t] = t.text;
			}
		}
		output.WriteLine(EngineHost.LoadedScene == 1 ? "scene 1 loaded (frame " + EngineHost.FrameCount + ")" : "scene 1 did not load");
	}

	// Runs one command line; returns (and writes) its result.
	public string Run(string command)
	{
		string line = command.Trim();
		if (line == "" || line.StartsWith("#")) return "";
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space), arg = space < 0 ? "" : line.Substring(space + 1).Trim();
		string result;
		try { result = line + ": " + Do(verb, arg); }
		catch (Exception e)
		{
			if (e is TargetInvocationException) e = e.InnerException;
			result = line + ": " + e.GetType().Name + ": " + e.Message;
		}
		output.WriteLine(result);
		return result;
	}

	string Do(string verb, string arg)
	{
		switch (verb)
		{
			case "tap":
				int on = arg.IndexOf(" on ");
				return on < 0 ? TapAction(arg, null) : TapAction(arg.Substring(0, on), arg.Substring(on + 4).Trim());
			case "tapobj":
				GameObject g = GameObject.Find(arg);
				if (g == null) return "no such object";
				if (g.GetComponent<Collider>() == null) g.AddComponent<BoxCollider>();
				return Tap(g);
			case "drag":
				float[] x = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(a => float.Parse(a, CultureInfo.InvariantCulture)).ToArray();
				return Drag(x[0], x[1]);
			case "type":
				return Type(arg);
			case "key":
				EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
				Frames(1 + FramesAfterPress);
				return "pressed";
			case "frames":
				Frames(int.Parse(arg));
				return Now();
			case "wait":
				float end = Time.time + float.Parse(arg, CultureInfo.InvariantCulture);
				for (int i = 0; i < 100000 && Time.time < end && !Done; i++) EngineHost.Frame();
				return Now();
			case "prefs":
				return Prefs(arg);
			case "show":
				return Show(arg);
			case "online":
				Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
				return "internet on";
			case "offline":
				Application.internetReachability = NetworkReachability.NotReachable;
				return "internet off";
			case "quit":
				quit = true;
				return "bye";
		}
		return "unknown command (tap ACTION [on OBJECT], tapobj OBJECT, drag X1 X2, type TEXT, key KEYCODE, frames N, wait SECONDS, prefs [KEY...], show OBJECT, online, offline, quit)";
	}

	// The game's class of that name, or the engine's.
	public static System.Type GameType(string name)
	{
		foreach (Assembly a in new[] { typeof(GAME_LOADING_START_SCRIPT).Assembly, typeof(GameObject).Assembly })
		{
			System.Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
			if (t != null) return t;
		}
		return null;
	}

	void Frames(int n)
	{
		for (int i = 0; i < n && !Done; i++) EngineHost.Frame();
	}

	static string Now()
	{
		return "time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + ", frame " + EngineHost.FrameCount;
	}

	// The live enabled Button with that action (on OBJECT when named), the game's before a blank one that a tap put in
	// place; where none is there, a blank Button with that action and a BoxCollider is put in place: on OBJECT, or on a
	// new object at a spot of its own in front of the camera.
	string TapAction(string action, string onObject)
	{
		System.Type buttonType = GameType("Button");
		if (buttonType == null) return "no Button class in the build";
		if (Camera.main == null) return "no camera";
		FieldInfo actionField = buttonType.GetField("akciaPoKliknuti");
		GameObject target = onObject == null ? null : GameObject.Find(onObject);
		if (onObject != null && target == null) return "no object " + onObject;
		foreach (Behaviour b in Object.FindObjectsOfType(buttonType).Cast<Behaviour>().OrderBy(b => blanks.Contains(b.gameObject)))
			if (b.enabled && (string)actionField.GetValue(b) == action && (target == null || b.gameObject == target)) return Tap(b.gameObject);
		if (target == null)
		{
			Vector3 cam = Camera.main.transform.position;
			target = EngineHost.Placeholder(action);
			blanks.Add(target);
			target.transform.position = new Vector3(cam.x + 1000 + 10 * placed++, cam.y + 1000, cam.z + 1);
		}
		Component button = target.GetComponent(buttonType) ?? target.AddComponent(buttonType);
		actionField.SetValue(button, action);
		if (target.GetComponent<Collider>() == null) target.AddComponent<BoxCollider>();
		return Tap(target);
	}

	// Presses mouse button 0 on the object's screen point for a frame, releases it the next, then runs a few frames.
	string Tap(GameObject g)
	{
		if (Camera.main == null) return "no camera";
		Vector3 at = EngineHost.WorldToScreen(g.transform.position);
		RaycastHit hit;
		string first = Physics.Raycast(Camera.main.ScreenPointToRay(at), out hit) ? hit.collider.name : "nothing";
		EngineHost.MouseDown(at);
		Frames(1);
		EngineHost.MouseUp(at);
		Frames(1 + FramesAfterPress);
		return "tapped " + g.name + " at " + at + ", first hit " + first;
	}

	// Presses mouse button 0 at screen x from (y 0), moves it to x to over ten frames and releases it there.
	string Drag(float from, float to)
	{
		EngineHost.MouseDown(new Vector3(from, 0f, 0f));
		Frames(1);
		for (int i = 1; i <= 10; i++)
		{
			EngineHost.MouseMove(new Vector3(from + (to - from) * i / 10f, 0f, 0f));
			Frames(1);
		}
		EngineHost.MouseUp(new Vector3(to, 0f, 0f));
		Frames(1 + FramesAfterPress);
		return "dragged from x " + from + " to " + to;
	}

	string Type(string text)
	{
		System.Type t = GameType("player_name_zadavanie_check");
		if (t == null) return "no player_name_zadavanie_check in the build";
		Object[] live = Object.FindObjectsOfType(t);
		if (live.Length == 0) return "no name input open";
		t.GetMethod("SubmitName").Invoke(live[0], new object[] { text });
		Frames(1);
		return "submitted";
	}

	// KEY=VALUE lines (strings quoted); all keys when none is named. A key with spaces is named alone.
	static string Prefs(string arg)
	{
		IDictionary<string, object> all = PlayerPrefs.All;
		IEnumerable<string> keys = arg == "" ? all.Keys : all.ContainsKey(arg) ? new[] { arg } : arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		return string.Join("\n", keys.Select(k => k + "=" + (!all.ContainsKey(k) ? "(none)" : all[k] is string ? "\"" + all[k] + "\"" : all[k])));
	}

	// One line: position, then each component with what it keeps.
	static string Show(string name)
	{
		Transform t = Object.FindObjectsOfType<Transform>().FirstOrDefault(x => x.name == name);
		if (t == null) return "no such object";
		List<string> parts = new List<string> { "live", "tag " + t.tag, "position " + t.position, "scale " + t.localScale };
		foreach (Component c in t.GetComponentsInChildren<Component>().Where(c => c.gameObject == t.gameObject && !(c is Transform)))
		{
			string s = c.GetType().Name;
			if (c is Behaviour && !((Behaviour)c).enabled || c is Renderer && !((Renderer)c).enabled || c is Collider && !((Collider)c).enabled) s += " (off)";
			if (c is SpriteRenderer) s += " sprite " + (((SpriteRenderer)c).sprite == null ? "none" : ((SpriteRenderer)c).sprite.name) + " color " + ((SpriteRenderer)c).color;
			if (c is TextMesh) s += " text \"" + ((TextMesh)c).text + "\" color " + ((TextMesh)c).color;
			parts.Add(s);
		}
		return string.Join(", ", parts);
	}
}
