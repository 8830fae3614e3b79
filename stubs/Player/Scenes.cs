// Stand-in for the Unity player's scene files (not in the project), written for this project: the objects
// that the game's code expects to find already there. One line an object: name, tag, component types.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static Dictionary<int, Action> All()
	{
		return new Dictionary<int, Action> { [0] = LoadingScene, [1] = MainScene };
	}

	// Scene 0, the loading screen; the objects its script finds come as blank placeholders.
	static void LoadingScene()
	{
		Add("GAME_LOADING", "Untagged", "GAME_LOADING_START_SCRIPT");
	}

	// Scene 1: the camera with every component the code takes from Camera.main, and the self-starting scripts.
	static void MainScene()
	{
		Add("Main Camera", "MainCamera", "Camera").transform.position = new Vector3(0, 0, -10);
	}

	// A class that the build doesn't hold yet is left out, with a note.
	static GameObject Add(string name, string tag, params string[] components)
	{
		GameObject g = new GameObject(name) { tag = tag };
		foreach (string c in components)
		{
			Type t = Host.GameType(c);
			if (t == null) EngineHost.Output.WriteLine("scene: no class " + c + " in the build");
			else g.AddComponent(t);
		}
		return g;
	}
}
