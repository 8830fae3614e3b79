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
		Add("Main Camera", "MainCamera", "Camera", "AudioSource", "SLOTS", "SOUND_MANAGER", "FX_MANAGER", "GameEngine", "BM_MANAGER", "goTo2").transform.position = new Vector3(0, 0, -10);
		// The slot game: the lobby strip, the offers with their timers, the sale prices, rating, daily bonus,
		// hourly wheel, the title slider, music and payments.
		GameObject lobby = Add("POSUV_SVETOV", "Untagged", "SLOT_WORLDS_MANAGER", "pos_restraint");
		Set(lobby, "SLOT_WORLDS_MANAGER", "slot_worlds", Blank<Sprite>(31));
		Set(lobby, "SLOT_WORLDS_MANAGER", "action_code", Blank<Sprite>(5));
		Set(Add("STATISTIKA", "Untagged", "STATISTIKA"), "STATISTIKA", "enabled", false);
		foreach (string offer in new[] { "ACTION_2X_LUCK", "ACTION_2X_WINS", "ACTION_FREE_SPINS", "ACTION_HYPER_SPINS", "ACTION_LEVELUP", "ACTION_UNLOCK_MINIGAME", "ACTION_UNLOCK_NEW_WORLD", "ACTION_XP_BOOST", "ACTION_500", "SALE_200", "SALE_300", "SALE_400", "SALE_1000" })
			Out(Add(offer, "Untagged", Host.GameType(offer) != null ? offer : offer + "_SCRIPT", "DateTime_CHECKER", "scale_by_state"));
		// The slot's screens that the offers wait for, closed.
		foreach (string screen in new[] { "options_screen", "paytable_screen", "purchase_screen" })
			Out(Add(screen, "Untagged", "scale_by_state"));
		// The in-game "free spins" ad button, off until SLOTS offers it.
		GameObject freeSpins = Add("button_free_spins", "Untagged", "SpriteRenderer", "BoxCollider", "Button");
		freeSpins.transform.position = new Vector3(0, -30, 0);
		freeSpins.GetComponent<BoxCollider>().enabled = false;
		Set(freeSpins, "Button", "akciaPoKliknuti", "free spins");
		Set(freeSpins, "Button", "enabled", false);
		// Its reward tiers (SLOTS).
		foreach (string tier in new[] { "100", "200", "400", "600", "800" })
			Set(GameObject.Find("Main Camera"), "SLOTS", "adv_ingame_start_sprite" + tier, new Sprite { name = "adv_ingame_start_sprite" + tier });
		Add("SALE_Manager", "Untagged", "SALE_Manager");
		Stay(Add("rate_game_window", "Untagged", "RATE_GAME_SCRIPT", "goTo2", "DateTime_CHECKER"), 2);
		Stay(Add("daily_bonus_window", "Untagged", "DAILY_BONUS_SCRIPT", "goTo2"), 2);
		Add("wheel_of_fortune_HOURLY", "Untagged", "WOF_HOURLY", "DateTime_CHECKER");
		Stay(Add("button_home_posuvnik", "Untagged", "home_posuvnik", "goTo2"), 2);
		Stay(Add("new_world_unlocked_bonus", "Untagged", "enter_new_world_bonus", "goTo2"), 2);
		Set(Add("Soundtrack", "Untagged", "AudioSource", "Soundtrack"), "Soundtrack", "audio_list", Blank<AudioClip>(2));
		Add("PaymentsScript", "Untagged", "PaymentsScript");
		// The spaceship build screen, off until it is opened (ALL.SPACESHIP_BUILD_MANAGER_LINK), its pan bounds wide.
		GameObject ship = Add("ALL_SPACESHIP_WINDOW_MAIN", "Untagged", "SPACESHIP_BUILD_MANAGER", "goTo2", "pos_restraint");
		Stay(ship, 1);
		Set(ship, "pos_restraint", "minx", -100f);
		Set(ship, "pos_restraint", "maxx", 100f);
		foreach (string c in new[] { "SPACESHIP_BUILD_MANAGER", "goTo2", "pos_restraint" }) Set(ship, c, "enabled", false);
		// The space game: the camera's screens (goTo2 states 0-5), the player's world and its zoom, the managers found
		// by their link or FindObjectOfType, and the name input of the welcome.
		Stay(GameObject.Find("Main Camera"), 6);
		Add("WORLD", "Untagged", "WORLD_MANAGER", "ShieldManager", "Zemetras");
		Add("WORLD_MAIN", "Untagged", "WORLD_auto_sizer");
		foreach (string manager in new[] { "WPI_MANAGER", "WARP_MANAGER", "TUTORIAL_MANAGER", "MANAZER_KLUDU", "QUEST_MANAGER", "VsetkoStmavovac" })
			Add(manager, "Untagged", manager);
		Add("player_name_input", "Untagged", "player_name_zadavanie_check");
		// The missions shop's art (element, background, reward and upgrade icons) and the warp effect.
		GameObject cam = GameObject.Find("Main Camera");
		Set(cam, "GameEngine", "shop_item_elements_list", Blank<Sprite>(12));
		Set(cam, "GameEngine", "shop_item_bg_list", Blank<Sprite>(6));
		Set(cam, "GameEngine", "shop_item_reward_icon", Blank<Sprite>(12));
		Set(cam, "GameEngine", "upgrade_icon_list", Blank<Sprite>(4, "Upgrade"));
		Set(GameObject.Find("WARP_MANAGER"), "WARP_MANAGER", "fx_prefab5", Add("warp_fx", "Untagged", "ParticleSystem"));
		// The level-up window's continue button, the spaceship (its parts come blank) away from other objects, the
		// shop's camera in front of its cards, and the mission card prefab, out of sight.
		Stay(Add("Button_level_up2", "Untagged", "goTo2"), 2);
		EngineHost.Placeholder("spaceship").transform.position = new Vector3(0, -300, 0);
		Add("shop_camera", "Untagged", "Camera").transform.position = new Vector3(0, 0, -10);
		GameObject card = Add("shop_item", "Untagged", "itemScript", "AdventureItemScript");
		card.transform.position = new Vector3(5000, 5000, 0);
		Set(cam, "GameEngine", "shop_item", card);
		// The space options menu, closed: TOTAL_OPEN_OPTIONS takes its music button's background as the sign.
		GameObject optionsClosed = Add("btn_small_bg", "Untagged", "SpriteRenderer");
		optionsClosed.transform.parent = Add("button_music_mute", "Untagged").transform;
		optionsClosed.GetComponent<SpriteRenderer>().enabled = false;
	}

	// Blank assets for an inspector array (the art is not in the project).
	static T[] Blank<T>(int n, string name = "") where T : UnityEngine.Object, new()
	{
		T[] a = new T[n];
		for (int i = 0; i < n; i++) a[i] = new T { name = name + i };
		return a;
	}

	// A goTo2 whose states all keep the object where the scene puts it.
	static void Stay(GameObject g, int states)
	{
		Vector3[] at = new Vector3[states];
		for (int i = 0; i < states; i++) at[i] = g.transform.localPosition;
		Set(g, "goTo2", "list_of_pos", at);
	}

	// A scale_by_state that is out (state 0, scaled to nothing) until the game brings it in (state 1).
	static void Out(GameObject g)
	{
		Set(g, "scale_by_state", "list_of_scales", new[] { Vector3.zero, Vector3.one });
		Set(g, "scale_by_state", "state", 0);
	}

	// An inspector value of the scene: a field or property of the object's component of that class.
	static void Set(GameObject g, string component, string member, object value)
	{
		Type t = Host.GameType(component);
		if (t == null) return;
		Component c = g.GetComponent(t);
		if (t.GetField(member) != null) t.GetField(member).SetValue(c, value); else t.GetProperty(member).SetValue(c, value);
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
