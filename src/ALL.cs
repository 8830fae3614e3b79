using System;
using UnityEngine;

/// <summary>
/// Shared links, scratch values, time and small helpers of both games. The space managers set
/// their own links when they wake, SLOTS.Awake (the main camera) the others; timer and the fps
/// counters are ticked by SLOTS.FixedUpdate.
/// </summary>
public static class ALL {

	public static SLOTS SLOTS_LINK;
	public static GameEngine GAMEENGINE_LINK;
	public static SOUND_MANAGER SOUND_MANAGER_LINK;
	public static FX_MANAGER FX_MANAGER;
	public static BM_MANAGER BM_MANAGER_LINK;
	public static Button BUTTON_LINK;
	public static SLOT_WORLDS_MANAGER SLOT_WORLDS_MANAGER_LINK;
	public static SPACESHIP_BUILD_MANAGER SPACESHIP_BUILD_MANAGER_LINK;
	public static TUTORIAL_MANAGER TUTORIAL_MANAGER_LINK;
	public static Transform WORLD_LINK;
	public static WORLD_MANAGER WORLD_MANAGER_LINK;
	public static WORLD_auto_sizer WORLD_auto_sizer_LINK;
	public static WPI_MANAGER WPI_MANAGER_LINK;
	public static WARP_MANAGER WARP_MANAGER_LINK;

	//-------scratch values, valid only until the next call that uses them
	public static bool pom_bool;
	public static int pom_int, pom_int2, pom_int3, pom_int5;
	public static string pom_string;
	public static Color pom_color;
	public static GameObject pom_obj;
	public static Ray pom_ray;
	public static RaycastHit pom_hit;

	public static Color COLOR_WHITE_EMPTY = new Color (1f, 1f, 1f, 0f);
	public static Color WHITE_ALPHA_ALMOST = new Color (1f, 1f, 1f, 0.8f);
	public static Color BLACK_ALPHA_ALMOST = new Color (0f, 0f, 0f, 0.8f);

	//-------the six elements, by element index (plain values: no caller implies them)
	public static int[] element_time_cost = { 60, 60, 60, 60, 60, 60 };
	public static int[] element_build_cost = { 100, 100, 100, 100, 100, 100 };
	public static Color[] element_text_colors = { Color.white, Color.white, Color.white, Color.white, Color.white, Color.white };

	/// <summary>
	/// Fixed ticks since the start (STATISTIKA may reset it); fps is the number of fixed ticks a
	/// second (0.02 s each) and fps_current_1sec the ticks counted in the last whole second.
	/// </summary>
	public static float timer;
	public static int fps = 50;
	public static int fps_current_1sec = 50;

	static int datetime_plus_secs;
	public static DateTime DATETIME_NOW { get { return DateTime.Now.AddSeconds (datetime_plus_secs); } }

	public static void DATETIME_PLUS_ADD_SECS (int secs) {
		datetime_plus_secs += secs;
	}

	// Dates are kept in the invariant culture, which every reader of them parses with.
	public static void save_date (string key, DateTime date) {
		PlayerPrefs.SetString (key, date.ToString (System.Globalization.CultureInfo.InvariantCulture));
	}

	public static string time_prepocet (int seconds) {
		return GAMEENGINE_LINK.time_prepocet (seconds);
	}

	public static Vector3 newVector3 (float x, float y, float z) {
		return new Vector3 (x, y, z);
	}

	public static Vector2 newVector2 (float x, float y) {
		return new Vector2 (x, y);
	}

	public static bool je_v_stringu_nejaky_element (string s) {
		for (int i = 0; i < 6; i++) {
			if (s.IndexOf (GameEngine.premen_index_na_element (i)) >= 0) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Shows a short message on the notification panel, which goes back by itself.
	/// </summary>
	public static void notification_TEXT (string text) {
		GameObject o = GameObject.Find ("notification_player_enter");
		o.transform.Find ("text").GetComponent<TextMesh> ().text = text;
		o.GetComponent<goTo2> ().state = 1;
		o.GetComponent<goTo2_return_timer> ().odpocet = 50;
		o.GetComponent<goTo2_return_timer> ().enabled = true;
	}

	//-------space game: spins, missions
	// Spins flying from pos to their counter, one each; TWEENER credits them on arrival.
	public static void spawn_collect_spins (int count, Vector3 pos, float scale) {
		spawn_spins (count, pos, scale, false);
	}

	public static void spins_max_increase (int count, Vector3 pos, float scale) {
		spawn_spins (count, pos, scale, true);
	}

	static void spawn_spins (int count, Vector3 pos, float scale, bool max) {
		for (int i = 0; i < count; i++) {
			TWEENER t = new GameObject (max ? "spin_max_fx" : "spin_fx").AddComponent<TWEENER> ();
			t.transform.position = pos;
			t.transform.localScale *= scale;
			if (max) t.spins_max_increase = 1; else t.spins_increase = 1;
		}
	}

	/// <summary>
	/// One diamond for each started five minutes a running mission still needs, at least one.
	/// </summary>
	public static int vypocitaj_dia_cenu_za_urychlenie_missie (int remaining_seconds) {
		return Mathf.Max (1, Mathf.CeilToInt (remaining_seconds / 300f));
	}
}
