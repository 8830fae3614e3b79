// Stand-in for the Unity player's scene files (not in the project), written for this project: the objects
// that the game's code expects to find already there. One line an object: name, tag, component types.
using System;
using System.Collections.Generic;
using System.Linq;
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
		Add("Main Camera", "MainCamera", "Camera", "AudioSource", "SLOTS", "SOUND_MANAGER", "FX_MANAGER", "GameEngine", "BM_MANAGER", "goTo2").transform.position = new Vector3(0, 0, -200);
		// The slot game: the lobby strip, the offers with their timers, the sale prices, rating, daily bonus,
		// hourly wheel, the title slider, music and payments.
		GameObject lobby = Add("POSUV_SVETOV", "Untagged", "SLOT_WORLDS_MANAGER", "pos_restraint");
		Set(lobby, "SLOT_WORLDS_MANAGER", "slot_worlds", Blank<Sprite>(31));
		Set(lobby, "SLOT_WORLDS_MANAGER", "action_code", Blank<Sprite>(5));
		// The slot machine: the title screen behind the lobby strip (its collider on: in the lobby), the level-up
		// panel hidden above (shown at y 0), the symbols of the 31 worlds, the particles and the art instantiated.
		GameObject camera = GameObject.Find("Main Camera"), giga = Prefab("giga_win_collect", "giga win", null);
		Add("tittle_screen", "Untagged", "BoxCollider").transform.position = new Vector3(0, 0, 1);
		lobby.transform.parent = GameObject.Find("tittle_screen").transform;
		foreach (string tile in new[] { "slot_world_prefab", "slot_world_prefab_NO_ANIM" })
		{
			// A tile opens its world on a tap, not when a drag of the strip starts on it.
			GameObject prefab = Prefab("slot_world", "Untagged", null, "BoxCollider", "Button");
			Set(prefab, "Button", "require_press_and_fast_release", true);
			Prefab("locked", "Untagged", prefab.transform, "SpriteRenderer").GetComponent<SpriteRenderer>().enabled = false;
			Set(lobby, "SLOT_WORLDS_MANAGER", tile, prefab);
		}
		Set(Add("level_up", "Untagged", "goTo2", "DateTime_CHECKER"), "goTo2", "list_of_pos", new[] { new Vector3(0, 10, 0), Vector3.zero });
		GameObject.Find("level_up").transform.position = new Vector3(0, 10, 0);
		Set(camera, "SLOTS", "item_sprites", Named(310, i => "world " + i / 10 + " symbol " + (i % 10 + 1)));
		Set(camera, "SLOTS", "start_spin_btn", new Sprite { name = "start_spin_btn" });
		Set(camera, "SLOTS", "stop_spin_btn", new Sprite { name = "stop_spin_btn" });
		Set(camera, "SLOTS", "reward_boom_prefab", Prefab("reward_boom", "Untagged", null, "TextMesh", "SelfDestroyTimer", "UpAndFade"));
		Set(camera, "SLOTS", "reward_jackpot_prefab", Prefab("reward_jackpot", "Untagged", null, "SelfDestroyTimer"));
		Prefab("txt", "Untagged", giga.transform, "TextMesh").GetComponent<TextMesh>().text = "0";
		Set(camera, "FX_MANAGER", "fx_giga_win_collect_prefab", giga);
		Set(camera, "FX_MANAGER", "new_world_unlocked_prefab", Prefab("new_world_unlocked", "new_world_unlocked", null));
		foreach (string minigame in new[] { "cards", "shells", "wheel" })
			Set(camera, "FX_MANAGER", "fx_a_claim_" + minigame, Prefab("claim_" + minigame, "Untagged", null));
		foreach (System.Reflection.FieldInfo f in Host.GameType("FX_MANAGER").GetFields())
			if (f.Name.StartsWith("PFX_")) Set(camera, "FX_MANAGER", f.Name, Add(f.Name, "Untagged", "ParticleSystem"));
		Set(Add("STATISTIKA", "Untagged", "STATISTIKA"), "STATISTIKA", "enabled", false);
		foreach (string offer in new[] { "ACTION_2X_LUCK", "ACTION_2X_WINS", "ACTION_FREE_SPINS", "ACTION_HYPER_SPINS", "ACTION_LEVELUP", "ACTION_UNLOCK_MINIGAME", "ACTION_UNLOCK_NEW_WORLD", "ACTION_XP_BOOST", "ACTION_500", "SALE_200", "SALE_300", "SALE_400", "SALE_1000" })
			Out(Add(offer, "Untagged", Host.GameType(offer) != null ? offer : offer + "_SCRIPT", "DateTime_CHECKER", "scale_by_state"));
		// The slot's screens that the offers wait for and the minigames' extra-try offers, closed.
		foreach (string screen in new[] { "options_screen", "paytable_screen", "purchase_screen", "bonus_screen", "ACTION_EXTRA_WOF_SPIN", "ACTION_EXTRA_CHEST", "ACTION_EXTRA_DICE" })
			Out(Add(screen, "Untagged", "scale_by_state"));
		// The in-game "free spins" ad button, off until SLOTS offers it.
		GameObject freeSpins = Add("button_free_spins", "Untagged", "SpriteRenderer", "BoxCollider", "Button");
		freeSpins.transform.position = new Vector3(0, -30, 0);
		freeSpins.GetComponent<BoxCollider>().enabled = false;
		Set(freeSpins, "Button", "akciaPoKliknuti", "free spins");
		Set(freeSpins, "Button", "enabled", false);
		// Its reward tiers (SLOTS).
		foreach (string tier in new[] { "100", "200", "400", "600", "800" })
			Set(camera, "SLOTS", "adv_ingame_start_sprite" + tier, new Sprite { name = "adv_ingame_start_sprite" + tier });
		Add("SALE_Manager", "Untagged", "SALE_Manager");
		Stay(Add("rate_game_window", "Untagged", "RATE_GAME_SCRIPT", "goTo2", "DateTime_CHECKER"), 2);
		GameObject daily = Add("daily_bonus_window", "Untagged", "DAILY_BONUS_SCRIPT", "goTo2", "DateTime_CHECKER");
		Stay(daily, 2);
		Set(daily, "DateTime_CHECKER", "proc_when_time_is_over_days", 1f);
		Set(Add("wheel_of_fortune_HOURLY", "Untagged", "WOF_HOURLY", "DateTime_CHECKER"), "DateTime_CHECKER", "proc_when_time_is_over_hours", 1f);
		Set(GameObject.Find("level_up"), "DateTime_CHECKER", "proc_when_time_is_over_days", 1f);
		Stay(Add("button_home_posuvnik", "Untagged", "home_posuvnik", "goTo2"), 2);
		Stay(Add("new_world_unlocked_bonus", "Untagged", "enter_new_world_bonus", "goTo2"), 2);
		Set(Add("Soundtrack", "Untagged", "AudioSource", "Soundtrack"), "Soundtrack", "audio_list", Blank<AudioClip>(2));
		Add("PaymentsScript", "Untagged", "PaymentsScript");
		// The slot screen's minigame button (at a spot of its own) and its icons (SLOTS), and the dice table that
		// DICE_CAMERA shows: two dice lying on it, each with a child in the middle of each face.
		foreach (string icon in new[] { "CARDS", "SHELL", "WHEEL", "TREASURE", "DICE" })
			Set(camera, "SLOTS", "minigame_icon_enter_" + icon, new Sprite { name = "minigame_icon_enter_" + icon });
		// The cards game: the four card colours, four cards that their turn (off until a guess) removes, the step marker.
		GameObject cards = Prefab("CARDS_GAME", "Untagged", null, "CARD_MANAGER");
		Set(cards, "CARD_MANAGER", "cards", Named(4, i => "card colour " + i));
		for (int i = 1; i <= 4; i++)
		{
			GameObject card = Prefab("CARD_DECK_" + i, "Untagged", cards.transform, "FX_CONTINUITY");
			Set(card, "FX_CONTINUITY", "destroy_at_end", true);
			Set(card, "FX_CONTINUITY", "enabled", false);
		}
		Stay(Prefab("cards_selected", "Untagged", cards.transform, "goTo2"), 5);
		Set(camera, "SLOTS", "minigame_cards_prefab", cards);
		GameObject enter = Add("button_minigame_enter", "Untagged", "SpriteRenderer", "BoxCollider", "Button");
		enter.transform.position = new Vector3(-500, -500, -9);
		Set(enter, "Button", "akciaPoKliknuti", "minigame enter");
		Set(Add("DICE_CAMERA", "Untagged", "Camera"), "Camera", "enabled", false);
		Vector3[] faces = { Vector3.up, Vector3.right, Vector3.forward, -Vector3.forward, -Vector3.right, -Vector3.up };
		for (int d = 1; d <= 2; d++)
		{
			Transform die = Add("dice" + d, "Untagged", "Rigidbody").transform;
			die.position = new Vector3(2 * d, -29.5f, 0);
			for (int i = 0; i < 6; i++)
			{
				Transform face = Add("dice_" + (i + 1), "Untagged").transform;
				face.parent = die;
				face.localPosition = faces[i] * 0.5f;
			}
		}
		// The spaceship build screen, off until it is opened (ALL.SPACESHIP_BUILD_MANAGER_LINK).
		GameObject spaceship = Add("ALL_SPACESHIP_WINDOW_MAIN", "Untagged", "SPACESHIP_BUILD_MANAGER", "goTo2", "pos_restraint");
		Set(spaceship, "SPACESHIP_BUILD_MANAGER", "enabled", false);
		Stay(spaceship, 2);
		Set(spaceship, "pos_restraint", "minx", -100f);
		Set(spaceship, "pos_restraint", "maxx", 100f);
		// The space game: the camera's screens (goTo2 states: 0 the planet, 3 the wheel below it, 4 the purchase shop
		// above it, 5 the spaceship), the player's world and its zoom, the managers found by their link or
		// FindObjectOfType, and the name input of the welcome.
		Vector3 home = new Vector3(0, 0, -200);
		Slide(camera, home, home, home, new Vector3(0, -12, -200), new Vector3(0, 15, -200), new Vector3(0, -300, -200));
		Add("WORLD", "Untagged", "WORLD_MANAGER", "ShieldManager", "Zemetras");
		Add("WORLD_MAIN", "Untagged", "WORLD_auto_sizer");
		foreach (string manager in new[] { "WPI_MANAGER", "WARP_MANAGER", "TUTORIAL_MANAGER", "MANAZER_KLUDU", "QUEST_MANAGER", "VsetkoStmavovac" })
			Add(manager, "Untagged", manager);
		Add("player_name_input", "Untagged", "player_name_zadavanie_check");
		// The space game's start: the intro and the options' background that the tutorial waits for, the welcome's
		// enter button, the asteroids of a new world (phase 0) and the grass ones (phase 1) around it, the counters
		// that rewards fly to, the score texts, the hints (each with the close button that its tap waits for) and
		// the gold and diamond asteroids of phase 2 (prefabs). A hint that blocks the other buttons holds, beside its close
		// button, the one that it waits for: phase 3's the purchase shop's, then its item that buys spins for diamonds;
		// phase 5's a world part's craft button, then its first craft and the craft's speed-up.
		Dictionary<int, string> awaited = new Dictionary<int, string> { [13] = "button_purchace_shop", [14] = "button_purchace_shop_item_5",
			[38] = "button_craft", [39] = "volba_1", [40] = "tlacitko_elements_speed_up" };
		Add("BIG_BANG_INTRO", "Untagged", "BIG_BANG_INTRO", "SelfDestroyTimer");
		Set(Add("OPTIONS_OPENED_BG", "Untagged", "BoxCollider"), "BoxCollider", "enabled", false);
		GameObject welcome = Add("button_enter_the_game", "Untagged", "BoxCollider", "scale_by_state", "Pulzovanie3");
		welcome.transform.position = new Vector3(0, -6, 0);
		Out(welcome);
		for (int i = 0; i < 6; i++) Asteroid("Asteroid_" + (i + 1), 8 * Mathf.Cos(i), 8 * Mathf.Sin(i), null);
		for (int i = 0; i < 3; i++) Asteroid("Trava_" + (i + 1), 10 * Mathf.Cos(i + 0.5f), 10 * Mathf.Sin(i + 0.5f), "TravaFallCollision");
		string[] counters = { "minca_symbol", "dia_symbol", "spins_current", "spins_maximum" };
		for (int i = 0; i < counters.Length; i++) Add(counters[i], "Untagged").transform.position = new Vector3(-6 + 4 * i, 9, -80);
		Set(camera, "GameEngine", "link_SCORE", Add("SCORE_txt", "Untagged", "TextMesh").GetComponent<TextMesh>());
		Set(camera, "GameEngine", "link_SCORE_DIAMONDS", Add("SCORE_DIAMONDS_txt", "Untagged", "TextMesh").GetComponent<TextMesh>());
		Set(camera, "GameEngine", "disconnected_list", Blank<Sprite>(5));
		GameObject[] hints = new GameObject[45];
		for (int i = 0; i < hints.Length; i++)
		{
			List<GameObject> held = new List<GameObject> { Add("tutorial_item_close", "Untagged", "Button", "BoxCollider") };
			Set(held[0], "Button", "akciaPoKliknuti", "tutorial item close");
			if (awaited.ContainsKey(i))
			{
				held.Add(Add("tutorial_button", "Untagged", "Button", "BoxCollider"));
				Set(held[1], "Button", "akciaPoKliknuti", awaited[i]);
				held[1].transform.position = new Vector3(2, 0, 0);
			}
			hints[i] = PrefabOf(Add("TUTORIAL_" + i, "Untagged"), new Vector3(500 + 10 * i, 500, 0), held.ToArray());
		}
		Set(GameObject.Find("TUTORIAL_MANAGER"), "TUTORIAL_MANAGER", "tutorial_prefabs", hints);
		GameObject gold1 = Asteroid("Gold_1", -2, 2, "gold_and_dia_fall"), gold2 = Asteroid("Gold_2", 2, 2, "gold_and_dia_fall"), dia = Asteroid("Dia_1", 0, 6, "gold_and_dia_fall");
		Set(gold1, "gold_and_dia_fall", "gold", true);
		Set(gold2, "gold_and_dia_fall", "gold", true);
		Set(dia, "gold_and_dia_fall", "dia", true);
		Set(camera, "GameEngine", "gold_asteroids_prefab", PrefabOf(Add("gold_asteroids", "Untagged"), Vector3.zero, gold1, gold2));
		GameObject dias = Add("dia_asteroids", "Untagged", "scale_by_state");
		Set(dias, "scale_by_state", "list_of_scales", new[] { Vector3.one });
		Set(camera, "GameEngine", "dia_asteroids_prefab", PrefabOf(dias, Vector3.zero, dia));
		// The wheel, the attack's warp and the events and spells: the inspector links of GameEngine and WARP_MANAGER
		// to their scene objects (particles), the event prefabs (blank), the attack's window background, and the
		// attack's three places of WORLD_MAIN.
		Set(camera, "GameEngine", "KOLESO_obj", Add("koleso", "Untagged", "KOLESO_ROTATION_SCRIPT"));
		Set(camera, "GameEngine", "FX_lightning_obj_ref", Add("FX_lightning", "Untagged", "ParticleSystem"));
		foreach (string fx in new[] { "FX_GREEN", "FX_WHITE_BLUE", "FX_WHITE", "FX_BLUE", "FX_ORANGE" })
			Set(camera, "GameEngine", fx, Add(fx, "Untagged", "ParticleSystem"));
		Set(camera, "GameEngine", "WORLD_eventy", new GameObject[3]);
		Set(camera, "GameEngine", "WINDOW_BG", "WINDOW_BG");
		Set(GameObject.Find("WARP_MANAGER"), "WARP_MANAGER", "fx_prefab5", Add("FX_warp", "Untagged", "ParticleSystem"));
		Stay(GameObject.Find("WORLD_MAIN").AddComponent<goTo2>().gameObject, 3);
		GameObject choose = Add("Attack_player_choose", "Untagged", "scale_by_state", "goTo2");
		Stay(choose, 3);
		Set(choose, "scale_by_state", "list_of_scales", new[] { Vector3.zero, Vector3.one });
		choose.transform.localScale = Vector3.zero;
		// The prize buttons: down (state 0) until their prize slides them up (state 1); each is tapped by its name.
		string[] prize_buttons = { "button_shield_automaticaly", "button_attack_automaticaly", "button_steal_automaticaly", "button_give_up" };
		for (int i = 0; i < prize_buttons.Length; i++)
		{
			GameObject b = Add(prize_buttons[i], "Untagged", "goTo2", "Button", "BoxCollider");
			Set(b, "Button", "akciaPoKliknuti", prize_buttons[i]);
			b.transform.position = new Vector3(-6 + 4 * i, -3, -60);
			Set(b, "goTo2", "list_of_pos", new[] { b.transform.position, new Vector3(-6 + 4 * i, 1, -60) });
		}
		GameObject.Find("WORLD").AddComponent<SpriteRenderer>();
		Set(GameObject.Find("WORLD"), "WORLD_MANAGER", "grafika_planet", Blank<Sprite>(6));
		// The places of the buttons around the planet (button_world_choose_N): six inner, six outer and the middle.
		for (int i = 1; i <= 13; i++)
		{
			float r = i <= 6 ? 2.5f : i <= 12 ? 4.5f : 0f;
			Add("bg_" + i + "_placement", "Untagged").transform.position = new Vector3(Mathf.Sin(i * 1.047f) * r, Mathf.Cos(i * 1.047f) * r, 0);
		}
		// The player's world: parts 1-6 around the planet (WORLD's children), 7-12 outside them (children of 1-6), 13 in
		// the middle, each taking a tap; the art the bazaar and the parts show (blank); the shop's goods off to the side;
		// the world-part, bazaar and crafting panels and the other windows, bars, badges and buttons that slide, each down in
		// state 0 and up in state 1 (the notification bar goes back by itself).
		for (int i = 1; i <= 13; i++)
		{
			float r = i <= 6 ? 2.5f : i <= 12 ? 4.5f : 0f;
			GameObject part = Add("bg_" + i, "Untagged", "SpriteRenderer", "Button");
			part.transform.parent = i <= 6 || i == 13 ? GameObject.Find("WORLD").transform : GameObject.Find("bg_" + (i - 6)).transform;
			part.transform.position = new Vector3(Mathf.Sin(i * 1.047f) * r, Mathf.Cos(i * 1.047f) * r, 0);
			Set(part, "Button", "akciaPoKliknuti", "worldpart_klik");
		}
		foreach (string art in new[] { "WORLD_bazzar_pozadia", "shop_item_elements_list", "upgrade_icon_list" })
			Set(camera, "GameEngine", art, Blank<Sprite>(18));
		Set(GameObject.Find("WORLD"), "WORLD_MANAGER", "grafika_in", Blank<Sprite>(6));
		Set(GameObject.Find("WORLD"), "WORLD_MANAGER", "grafika_out", Blank<Sprite>(6));
		Set(GameObject.Find("WORLD"), "WORLD_MANAGER", "grafika_mid", Blank<Sprite>(9));
		GameObject wpi = GameObject.Find("WPI_MANAGER");
		Set(wpi, "WPI_MANAGER", "loading_bgs", Blank<Sprite>(8));
		foreach (string art in new[] { "money_collect_sprite", "finish_building_sprite", "finish_upgrade_sprite" })
			Set(wpi, "WPI_MANAGER", art, new Sprite { name = art });
		Add("shop_items", "Untagged").transform.position = new Vector3(100, 0, 0);
		// The bazaar's good (a prefab): its coin and its buy button's two sprites; the diamond pair that the buy button
		// of a good the player can't afford shows instead.
		GameObject good = Prefab("bazzar_item", "Untagged", null);
		Prefab("coin", "Untagged", good.transform, "SpriteRenderer").GetComponent<SpriteRenderer>().sprite = new Sprite { name = "coin" };
		Transform buy = Prefab("button_buy", "Untagged", good.transform).transform;
		foreach (string b in new[] { "B1", "B2" })
		{
			Prefab(b, "Untagged", buy, "SpriteRenderer").GetComponent<SpriteRenderer>().sprite = new Sprite { name = "buy " + b };
			Set(camera, "GameEngine", "purchace_bazzar_item_with_dia" + b[1], new Sprite { name = "buy with diamonds " + b });
		}
		Set(camera, "GameEngine", "bazzar_item", good);
		GameObject bazaar = Add("button_shop", "Untagged", "Button", "BoxCollider", "goTo2");
		bazaar.transform.position = new Vector3(6, -9, -60);
		Set(bazaar, "Button", "akciaPoKliknuti", "button_shop");
		Stay(bazaar, 2);
		Stay(Add("B3", "Untagged", "SpriteRenderer", "Pulzovanie3", "goTo2"), 2);
		GameObject.Find("B3").transform.parent = bazaar.transform;
		// The missions shop's open button beside it, with its new-item marker.
		GameObject missions = Add("button_shop_lavy", "Untagged", "Button", "BoxCollider");
		missions.transform.position = new Vector3(-6, -9, -60);
		Set(missions, "Button", "akciaPoKliknuti", "button_shop_lavy");
		GameObject marker = Add("B3", "Untagged", "SpriteRenderer", "Pulzovanie3", "goTo2");
		marker.transform.parent = missions.transform;
		Stay(marker, 2);
		foreach (string panel in new[] { "SHOP1_TOP_GUI", "currency_conversion_vnutorne_okno_spodne", "currency_conversion_vnutorne_okno_horne", "player_worldparts_info", "player_worldparts_info_craft",
			"player_worldparts_info_upgrade", "CRAFTED_ELEMENTS", "STORED_UPGRADES", "BUILDING_INFO", "SHOPY_SPODNE", "button_NEBULA",
			"exit_dolne_okno", "boost_screen", "mission_window_inside", "notification_player_enter", "KOLESO", "button_UP", "button_koleso_BFB", "QUEST_WINDOW",
			"Button_level_up1", "LEVELUP_WINDOW", "PURCHACE_SHOP_INSIDE", "button_return_from_purchace", "purchase_info_lista", "OWNED_SPINS", "button_solar_system",
			"button_purchace_shop", "action_visual_XP_BOOST", "action_visual_HYPER_SPINS", "action_visual_2X_LUCK", "action_visual_2X_WINS", "action_visual_FREE_SPINS" })
			Slide(Add(panel, "Untagged", "goTo2"), new Vector3(0, -20, 0), new Vector3(0, 10, 0));
		GameObject.Find("notification_player_enter").AddComponent<goTo2_return_timer>();
		// The held elements panel: a slot and a count for each element, side by side, the slots off until one is held.
		for (int i = 1; i <= 6; i++)
			foreach (string slot in new[] { "elementy_" + i, "elementy_" + i + "_txt" })
			{
				GameObject g = Add(slot, "Untagged", slot.EndsWith("_txt") ? "TextMesh" : "SpriteRenderer");
				g.transform.parent = GameObject.Find("CRAFTED_ELEMENTS").transform;
				g.transform.localPosition = new Vector3(2 * i - 7, 0, -1);
				if (g.GetComponent<SpriteRenderer>() != null) g.GetComponent<SpriteRenderer>().enabled = false;
			}
		GameObject speed_up = Add("tlacitko_elements_speed_up", "Untagged", "SpriteRenderer", "goTo2", "scale_by_state");
		Set(speed_up, "goTo2", "list_of_pos", new[] { Vector3.zero, Vector3.zero });
		Set(speed_up, "scale_by_state", "list_of_scales", new[] { Vector3.zero, Vector3.one });
		// The missions shop's art (backgrounds and reward icons), the level-up window's continue button, the spaceship
		// (its parts blank, side by side) away from other objects, the shop's camera in front of its cards, and the mission card
		// (a prefab).
		Set(camera, "GameEngine", "shop_item_bg_list", Blank<Sprite>(6));
		Set(camera, "GameEngine", "shop_item_reward_icon", Blank<Sprite>(12));
		Stay(Add("Button_level_up2", "Untagged", "goTo2"), 2);
		Transform ship = EngineHost.Placeholder("spaceship").transform;
		ship.position = new Vector3(0, -300, 0);
		for (int i = 0; i < SPACESHIP_BUILD_MANAGER.nazvy_ship_parts.Length; i++) ship.Find(SPACESHIP_BUILD_MANAGER.nazvy_ship_parts[i]).localPosition = new Vector3(3 * i, 0, 0);
		Add("shop_camera", "Untagged", "Camera").transform.position = new Vector3(0, 0, -10);
		GameObject mission = Prefab("shop_item", "Untagged", null, "itemScript", "AdventureItemScript");
		Set(Prefab("button_speed_up", "Untagged", mission.transform, "scale_by_state"), "scale_by_state", "list_of_scales", new[] { Vector3.zero, Vector3.one });
		Set(camera, "GameEngine", "shop_item", mission);
		// The offline production reward's window, hidden until it shows.
		GameObject offline = Add("OFFLINE_PRODUCTION_REWARD", "Untagged", "SpriteRenderer", "FadeOut_special_for_offline_production_reward");
		offline.GetComponent<SpriteRenderer>().enabled = false;
		Add("text_offline_production_reward", "Untagged", "TextMesh").transform.parent = offline.transform;
		// The space options menu, closed: TOTAL_OPEN_OPTIONS takes its music button's background as the sign.
		GameObject optionsClosed = Add("btn_small_bg", "Untagged", "SpriteRenderer");
		optionsClosed.transform.parent = Add("button_music_mute", "Untagged").transform;
		optionsClosed.GetComponent<SpriteRenderer>().enabled = false;
		// Each setting's cross (B2), hidden with the menu; its opening shows or hides it by the setting.
		foreach (GameObject setting in new[] { optionsClosed.transform.parent.gameObject, Add("button_sounds_mute", "Untagged"), Add("button_music_vibration", "Untagged") })
		{
			GameObject cross = Add("B2", "Untagged", "SpriteRenderer");
			cross.transform.parent = setting.transform;
			cross.GetComponent<SpriteRenderer>().enabled = false;
		}
		// Its close button, off until the menu opens, in front of the menu's background.
		GameObject closeOptions = Add("button_close_options", "Untagged", "BoxCollider", "Button");
		closeOptions.transform.position = new Vector3(0, 0, -1);
		Set(closeOptions, "Button", "akciaPoKliknuti", "close options");
		Set(closeOptions, "Button", "enabled", false);
		closeOptions.GetComponent<BoxCollider>().enabled = false;
		// The top-left buttons, out to the left in states 1 and 3; the dice ladder, a step a state.
		Slide(Add("button_options", "Untagged", "goTo2", "Button"), new Vector3(0, 9, 0), new Vector3(-3, 9, 0));
		Slide(Add("button_open_quests", "Untagged", "goTo2"), new Vector3(1, 9, 0), new Vector3(-3, 9, 0), new Vector3(1, 9, 0), new Vector3(-3, 9, 0));
		Slide(Add("dicewin_selected", "Untagged", "goTo2"), Enumerable.Range(0, 5).Select(i => new Vector3(0, i, 0)).ToArray());
		// What the code scales in (state 1) and out (state 0): the attack's three targets, the mission window's START and
		// CANCEL, the shell game's ball effect, the buttons around the planet (aside until the code places them, taking
		// taps while their colliders are on), and the welcome's parts that go once the game is entered.
		foreach (string target in new[] { "Attack_OPTION_1", "Attack_OPTION_2", "Attack_OPTION_3" }) Out(Add(target, "Untagged", "scale_by_state"));
		foreach (string flare in new[] { "FLARE_START", "FLARE_CANCEL" }) Out(Add(flare, "Untagged", "scale_by_state")).transform.parent = GameObject.Find("mission_window_inside").transform;
		Out(Add("fx", "Untagged", "scale_by_state")).transform.parent = Add("shell_ball", "Untagged", "SpriteRenderer").transform;
		GameObject.Find("shell_ball").GetComponent<SpriteRenderer>().enabled = false;
		for (int i = 1; i <= 7; i++)
		{
			GameObject place = Out(Add("button_world_choose_" + i, "Untagged", "scale_by_state", "Pulzovanie3", "SphereCollider", "Button"));
			place.GetComponent<SphereCollider>().enabled = false;
			place.transform.position = new Vector3(500 + 10 * i, -500, -70);
			Set(place, "Button", "akciaPoKliknuti", "world choose " + i);
		}
		Set(Add("to_be_moved", "Untagged", "scale_by_state"), "scale_by_state", "list_of_scales", new[] { Vector3.one, Vector3.zero });
		// The award of ten 2X LUCK uses, shown until its button is tapped; the particles of the attack's background.
		GameObject award = Add("AWARD_10_2X_LUCK", "Untagged", "scale_by_state");
		award.transform.position = new Vector3(-500, 500, 0);
		Set(award, "scale_by_state", "list_of_scales", new[] { Vector3.zero, Vector3.one });
		GameObject claim = Add("button", "Untagged", "BoxCollider", "Button");
		claim.transform.parent = award.transform;
		claim.transform.localPosition = Vector3.zero;
		Set(claim, "Button", "akciaPoKliknuti", "AWARD 10 2X LUCK");
		Set(Add("LOCATION_BACKGROUND_FX", "Untagged", "ParticleSystem", "ParticleSystemRenderer", "particles_size_by_state"), "particles_size_by_state", "list_of_pos", new[] { 0.05f, 1f });
	}

	// A tappable asteroid at x, y: its fall (AsteroidFallCollision) and the landing script of its kind are off until
	// the tap.
	static GameObject Asteroid(string name, float x, float y, string landing)
	{
		GameObject g = landing == null ? Add(name, "Untagged", "BoxCollider", "AsteroidFallCollision") : Add(name, "Untagged", "BoxCollider", "AsteroidFallCollision", landing);
		g.transform.position = new Vector3(x, y, 0);
		Set(g, "AsteroidFallCollision", "enabled", false);
		if (landing != null) Set(g, landing, "enabled", false);
		return g;
	}

	// A prefab built of scene objects (real ones: a component they don't hold stays missing), at `at` with its
	// children, then kept out of the scene for Instantiate.
	static GameObject PrefabOf(GameObject g, Vector3 at, params GameObject[] children)
	{
		foreach (GameObject c in children) c.transform.parent = g.transform;
		g.transform.position = at;
		return EngineHost.Prefab(g);
	}

	// Blank assets for an inspector array (the art is not in the project).
	static T[] Blank<T>(int n, string name = "") where T : UnityEngine.Object, new()
	{
		T[] a = new T[n];
		for (int i = 0; i < n; i++) a[i] = new T { name = name + i };
		return a;
	}

	// Blank sprites with names, for the player's show.
	static Sprite[] Named(int n, Func<int, string> name)
	{
		Sprite[] a = Blank<Sprite>(n);
		for (int i = 0; i < n; i++) a[i].name = name(i);
		return a;
	}

	// A blank prefab of the missing art holding the components named (EngineHost.Prefab).
	static GameObject Prefab(string name, string tag, Transform parent, params string[] components)
	{
		GameObject g = EngineHost.Prefab(name, parent, components.Select(Host.GameType).Where(t => t != null).ToArray());
		g.tag = tag;
		return g;
	}

	// A goTo2 whose states all keep the object where the scene puts it.
	static void Stay(GameObject g, int states)
	{
		Vector3[] at = new Vector3[states];
		for (int i = 0; i < states; i++) at[i] = g.transform.localPosition;
		Set(g, "goTo2", "list_of_pos", at);
	}

	// A goTo2 at its state 0 with a position for each state.
	static void Slide(GameObject g, params Vector3[] at)
	{
		g.transform.localPosition = at[0];
		Set(g, "goTo2", "list_of_pos", at);
	}

	// A scale_by_state that is out (state 0, scaled to nothing) until the game brings it in (state 1).
	static GameObject Out(GameObject g)
	{
		Set(g, "scale_by_state", "list_of_scales", new[] { Vector3.zero, Vector3.one });
		Set(g, "scale_by_state", "state", 0);
		return g;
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
