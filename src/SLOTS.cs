using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The slot machine, on the main camera beside GameEngine. Its Awake sets the shared links of
/// ALL; its Update counts Button's click cooldown down; its FixedUpdate ticks ALL.timer, the fps
/// counters, the idle count and the offers' calm gaps.
/// </summary>
public class SLOTS : MonoBehaviour {

	public static bool spinning_in_progress;
	public static int auto_spin_TODO;
	public static int ACTION_klud_timer, SALE_klud_timer;
	public static float adtime, adtime_voluntary, TIME_BETWEEN_FREE_SPIN_ADS = 60f;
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
		// Counted by frames, so the buttons also take taps while the game stands still (timeScale 0:
		// a tutorial hint, the options menu).
		if (Button.min_time_to_press_any_button_again > 0) {
			Button.min_time_to_press_any_button_again--;
		}
	}

	void FixedUpdate () {
		ALL.timer++;
		ticks_this_second++;
		if ((int)Time.time != second) {
			second = (int)Time.time;
			ALL.fps_current_1sec = ticks_this_second;
			ticks_this_second = 0;
		}
		Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko++;
		FU_offers_and_vibration ();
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
	public void refresh_show_minigames () { }
	public void end_wos () { }
	public void roztoc_koleso () { }
	public void ziskaj_vyhru_ukaz_fx () { }

	//-------ads and coin packs (issue 6)
	void Start () {
		ALL.BUTTON_LINK.refresh_options ();
	}

	/// <summary>
	/// Counts the calm gaps of the offers down a tick at a time, plays the slot's longer vibration
	/// requests through GameEngine's vibration gate, and offers the in-game "free spins" ad button.
	/// </summary>
	void FU_offers_and_vibration () {
		if (ACTION_klud_timer > 0) {
			ACTION_klud_timer--;
		}
		if (SALE_klud_timer > 0) {
			SALE_klud_timer--;
		}
		if (ALL.GAMEENGINE_LINK.vibration) {
			if (tick_vibration2) {
				tick_vibration2 = false;
				Vibration.Vibrate (50);
			}
			if (tick_vibration3) {
				tick_vibration3 = false;
				Vibration.Vibrate (75);
			}
		}
		// In a world, outside a spin, TIME_BETWEEN_FREE_SPIN_ADS after the last ad: the button offers the
		// coins that the spins since it was last taken have earned, a higher tier for every 10 spins.
		if (ALL.timer % 60 == 0 && !spinning_in_progress && Time.time >= adtime_voluntary && je_inter_reklama_ready () && !GameObject.Find ("tittle_screen").GetComponent<BoxCollider> ().enabled) {
			Sprite[] tiers = { adv_ingame_start_sprite100, adv_ingame_start_sprite200, adv_ingame_start_sprite400, adv_ingame_start_sprite600, adv_ingame_start_sprite800 };
			int spins = PlayerPrefs.GetInt ("spin_counter") - PlayerPrefs.GetInt ("INGAME_ADV_CLICKED_AT_SPIN");
			GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite = tiers [Mathf.Clamp (spins / 10, 0, 4)];
			Button.setAllButtonsInMainHangarActive ("button_free_spins", true);
		}
	}

	/// <summary>
	/// An ad can be shown when the ad service has one and the pause after the last ad (adtime) is over.
	/// </summary>
	public static bool je_inter_reklama_ready () {
		return Time.time >= adtime && Advertisement.IsReady ();
	}

	/// <summary>
	/// Shows an ad: the rewarded video, or with false the plain (skippable) one.
	/// </summary>
	public static void Zobraz_inter_reklamu (bool b) {
		if (b) {
			Advertisement.Show ("rewardedVideo");
		} else {
			Advertisement.Show ();
		}
	}

	/// <summary>
	/// A paid coin pack (1-12, in PaymentAssets' order): its coins go to "money", and the player counts as
	/// one who has purchased. The lobby sale tiles (packs 10-12) wait for their next period together.
	/// </summary>
	public void purchace_get_resources (int pack, string purchaseType) {
		int coins = new PaymentAssets ().GetCurrencyPacks () [pack - 1].CurrencyAmount;
		print ("purchace " + pack + " " + purchaseType + ": +" + coins);
		PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + coins);
		PlayerPrefs.SetInt ("player has previously purchased", 1);
		refresh_money ();
		ALL.pom_obj = (GameObject)Instantiate (reward_boom_prefab);
		ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + coins;
		ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
		if (pack >= 10) {
			for (int i = 1; i <= 3; i++) {
				GameObject.Find ("LOBBY_SVETY_SALE_REWARD_" + i).GetComponent<DateTime_CHECKER> ().countdown_next (1);
			}
			ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual ();
		}
	}
}
