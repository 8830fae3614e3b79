using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The slot machine, on the main camera beside GameEngine. Its Awake sets the shared links of
/// ALL; its FixedUpdate ticks ALL.timer, the fps counters and Button's click counters.
/// </summary>
public class SLOTS : MonoBehaviour {

	public static bool spinning_in_progress;
	public static int auto_spin_TODO;
	public static int ACTION_klud_timer, SALE_klud_timer;
	public static float adtime, adtime_voluntary, TIME_BETWEEN_FREE_SPIN_ADS;
	public static bool tick_vibration2, tick_vibration3;
	public static List<GameObject> item_pooling = new List<GameObject> ();

	// The exit countdown and the short vibration are GameEngine's; these pass the value on.
	public static int exit_countdown { set { ALL.GAMEENGINE_LINK.exit_countdown = value; } }
	public static bool tick_vibration { set { ALL.GAMEENGINE_LINK.tick_vibration = value; } }

	public GoogleAnalyticsV4 _GOOGLE_ANALYTICS = new GoogleAnalyticsV4 ();
	public GameObject reward_boom_prefab, reward_jackpot_prefab;
	public Sprite stop_spin_btn;
	public Sprite[] item_sprites;
	public Sprite minigame_icon_enter_CARDS, minigame_icon_enter_SHELL, minigame_icon_enter_WHEEL, minigame_icon_enter_TREASURE, minigame_icon_enter_DICE;
	public Sprite adv_ingame_start_sprite100, adv_ingame_start_sprite200, adv_ingame_start_sprite400, adv_ingame_start_sprite600, adv_ingame_start_sprite800;

	int ticks_this_second, second;

	void Awake () {
		ALL.SLOTS_LINK = this;
		ALL.GAMEENGINE_LINK = GetComponent<GameEngine> ();
		ALL.SOUND_MANAGER_LINK = GetComponent<SOUND_MANAGER> ();
		ALL.FX_MANAGER = FindObjectOfType<FX_MANAGER> ();
		ALL.BUTTON_LINK = FindObjectOfType<Button> ();
		ALL.TUTORIAL_MANAGER_LINK = FindObjectOfType<TUTORIAL_MANAGER> ();
		ALL.SLOT_WORLDS_MANAGER_LINK = GameObject.Find ("POSUV_SVETOV").GetComponent<SLOT_WORLDS_MANAGER> ();
		ALL.SPACESHIP_BUILD_MANAGER_LINK = GameObject.Find ("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<SPACESHIP_BUILD_MANAGER> ();
	}

	void Update () {
		SystemZaznamenaniaKliknutia2.zaznamenaj ();
	}

	void FixedUpdate () {
		ALL.timer++;
		ticks_this_second++;
		if ((int)Time.time != second) {
			second = (int)Time.time;
			ALL.fps_current_1sec = ticks_this_second;
			ticks_this_second = 0;
		}
		if (Button.min_time_to_press_any_button_again > 0) {
			Button.min_time_to_press_any_button_again--;
		}
		Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko++;
	}

	//-------spin, bet, lines, money, level (issue 4)
	public static int calculate_current_bet_maximum () { return 0; }
	public static void set_bet (int bet) { }
	public static void max_bet_refresh (bool b) { }
	public static void refresh_bet () { }
	public static void fast_mode_refresh () { }
	public static void refresh_money () { }
	public static int postupny_nabiehac (int current, int target, int speed) { return current; }
	public void set_lines (int lines) { }
	public void refresh_experience () { }

	//-------minigames and the slot wheel (issue 5)
	int koleso_vyhra;

	public void refresh_show_minigames () { }
	public void end_wos () { }
	public void roztoc_koleso () { }

	/// <summary>
	/// KOLESO_ROTATION_SCRIPT reports here when a wheel stops. While no slot wheel prize is pending,
	/// the wheel that stopped is the space game's, and its prize is GameEngine's.
	/// </summary>
	public void ziskaj_vyhru_ukaz_fx () {
		if (koleso_vyhra == 0) { ALL.GAMEENGINE_LINK.ziskaj_vyhru_ukaz_fx (); return; }
	}

	//-------ads and coin packs (issue 6)
	public static bool je_inter_reklama_ready () { return false; }
	public static void Zobraz_inter_reklamu (bool b) { }
	public void purchace_get_resources (int pack, string purchaseType) { }
}
