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
		tick_valce ();
		FU_offers_and_vibration ();
	}

	//-------spin, bet, lines, money, level
	public Sprite start_spin_btn;

	// Five reels of three rows (row 0 at the bottom), at the x of each reel and the y of each row that
	// FX_MANAGER lights up; a spin drops three new symbols on each reel from padanie above.
	static float[] valec_x = { -4.977f, -2.686f, -0.395f, 1.927f, 4.203f };
	static float[] riadok_y = { -1.97f, 0.25f, 2.57f };
	const float item_z = 14.5f, padanie = 6.9f;
	static float rychlost_valcov = 0.35f;
	static int oneskorenie_valcov = 8;

	// The 20 lines, as the row of each reel; "lines" plays the first ones. Line 6 falls from the top left and
	// line 7 rises from the bottom left, the rays of FX_MANAGER's tri_ziare.
	static int[,] linie = { { 1, 1, 1, 1, 1 }, { 2, 2, 2, 2, 2 }, { 0, 0, 0, 0, 0 }, { 2, 1, 0, 1, 2 }, { 0, 1, 2, 1, 0 },
		{ 2, 2, 1, 0, 0 }, { 0, 0, 1, 2, 2 }, { 1, 2, 2, 2, 1 }, { 1, 0, 0, 0, 1 }, { 2, 1, 1, 1, 2 },
		{ 0, 1, 1, 1, 0 }, { 1, 2, 1, 0, 1 }, { 1, 0, 1, 2, 1 }, { 2, 1, 2, 1, 2 }, { 0, 1, 0, 1, 0 },
		{ 1, 1, 2, 1, 1 }, { 1, 1, 0, 1, 1 }, { 2, 0, 2, 0, 2 }, { 0, 2, 0, 2, 0 }, { 1, 2, 0, 2, 1 } };
	// How often each of a world's ten symbols lands (of 200), and what 3, 4 or 5 of it in a line from the
	// left reel pay for each coin bet. The paytable shows them in this order.
	static int[] vaha = { 60, 44, 30, 20, 16, 12, 8, 6, 3, 1 };
	static int[,] vyplata = { { 8, 25, 80 }, { 12, 40, 120 }, { 20, 60, 200 }, { 30, 100, 300 }, { 40, 150, 500 },
		{ 60, 200, 800 }, { 100, 300, 1000 }, { 150, 500, 2000 }, { 250, 1000, 4000 }, { 500, 2000, 10000 } };

	int[,] vysledok = new int[5, 3];
	GameObject[,] itemy = new GameObject[5, 3];
	List<GameObject>[] padajuce = new List<GameObject>[5];
	float[] zostava = new float[5];
	int[] cakanie = new int[5];
	float rychlost;
	int stavka, bet, lines, pauza_autospinu;
	bool dvojita_vyhra;

	void Start () {
		item_pooling.Clear ();
		// A new game bets 1 on all 20 lines.
		if (PlayerPrefs.GetInt ("lines") == 0) {
			PlayerPrefs.SetInt ("bet", 1);
			set_lines (20);
		}
		refresh_money ();
		refresh_bet ();
		fast_mode_refresh ();
		refresh_experience ();
		ALL.BUTTON_LINK.refresh_options ();
	}

	/// <summary>
	/// The highest bet a coin line takes: 5, and one more for each level.
	/// </summary>
	public static int calculate_current_bet_maximum () {
		return 5 + PlayerPrefs.GetInt ("level");
	}

	public static void set_bet (int bet) {
		PlayerPrefs.SetInt ("bet", bet);
		refresh_bet ();
	}

	/// <summary>
	/// With "max_bet" on, the bet goes to the maximum: now, or (during autospin, now_too false) when the next
	/// spin starts.
	/// </summary>
	public static void max_bet_refresh (bool now_too) {
		if (now_too && PlayerPrefs.GetInt ("max_bet") == 1) {
			set_bet (calculate_current_bet_maximum ());
		}
		refresh_bet ();
	}

	public static void refresh_bet () {
		GameObject.Find ("txt_bet").GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("bet");
		GameObject.Find ("txt_lines").GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("lines");
		GameObject.Find ("txt_total_bet").GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("bet") * PlayerPrefs.GetInt ("lines");
	}

	/// <summary>
	/// A fast spin drops the symbols twice as fast, with shorter gaps between the reels.
	/// </summary>
	public static void fast_mode_refresh () {
		rychlost_valcov = PlayerPrefs.GetInt ("fast_mode") == 1 ? 0.7f : 0.35f;
		oneskorenie_valcov = PlayerPrefs.GetInt ("fast_mode") == 1 ? 3 : 8;
	}

	public static void refresh_money () {
		GameObject.Find ("txt_money").GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("money");
	}

	/// <summary>
	/// One step of a count running to target: a speed-th of the way, at least 1.
	/// </summary>
	public static int postupny_nabiehac (int current, int target, int speed) {
		int krok = (target - current) / speed;
		if (krok == 0 && current != target) {
			krok = target > current ? 1 : -1;
		}
		return current + krok;
	}

	public void set_lines (int lines) {
		PlayerPrefs.SetInt ("lines", lines);
	}

	/// <summary>
	/// Shows the level and how far "spin_counter" is on the way to the next one, and stores the spins the
	/// level needs: counted from the start of the game, 10 for level 0 and 5 more for each level after.
	/// </summary>
	public void refresh_experience () {
		int level = PlayerPrefs.GetInt ("level");
		int od = level * 10 + 5 * level * (level - 1) / 2;
		PlayerPrefs.SetInt ("levelup_req_spins_" + level, od + 10 + 5 * level);
		GameObject.Find ("txt_level").GetComponent<TextMesh> ().text = "" + level;
		GameObject.Find ("experience_bar").transform.localScale = new Vector3 (Mathf.Clamp ((PlayerPrefs.GetInt ("spin_counter") - od) / (10f + 5 * level), 0f, 1f), 1f, 1f);
	}

	/// <summary>
	/// Spins the reels of the current world, unless there are not enough coins for the stake (bet x lines;
	/// a free spin takes none). The spin counts towards the level, twice with XP BOOST, and uses one of each
	/// power-up counter that is on: 2X LUCK draws the reels twice and keeps the better draw, 2X WINS pays
	/// double, HYPER SPINS spin at the highest speed. FixedUpdate drops the symbols in and pays.
	/// </summary>
	public bool roztoc () {
		max_bet_refresh (true);
		bet = PlayerPrefs.GetInt ("bet");
		lines = PlayerPrefs.GetInt ("lines");
		stavka = bet * lines;
		if (pouzi ("FREE SPINS COUNTER")) {
			stavka = 0;
		} else if (PlayerPrefs.GetInt ("money") < stavka) {
			print ("spin: the stake is " + stavka + ", money " + PlayerPrefs.GetInt ("money"));
			return false;
		}
		PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - stavka);
		refresh_money ();
		if (pouzi ("XP BOOST COUNTER")) {
			PlayerPrefs.SetInt ("spin_counter", PlayerPrefs.GetInt ("spin_counter") + 1);
			ALL.FX_MANAGER.fx_a_extra_star_experience = true;
		}
		PlayerPrefs.SetInt ("spin_counter", PlayerPrefs.GetInt ("spin_counter") + 1);
		dvojita_vyhra = pouzi ("2X WINS COUNTER");
		rychlost = pouzi ("HYPER SPINS COUNTER") ? 1.4f : rychlost_valcov;

		int[,] prvy = vytoc ();
		vysledok = vytoc ();
		if (pouzi ("2X LUCK COUNTER") && vyhra (prvy, null) > vyhra (vysledok, null)) {
			vysledok = prvy;
		}
		for (int r = 0; r < 5; r++) {
			padajuce[r] = new List<GameObject> ();
			for (int k = 0; k < 3; k++) {
				if (itemy[r, k] != null) {
					itemy[r, k].name = "item";
					padajuce[r].Add (itemy[r, k]);
				}
				itemy[r, k] = novy_item (r, k, padanie);
				padajuce[r].Add (itemy[r, k]);
			}
			zostava[r] = padanie;
			cakanie[r] = rychlost > 1f ? r : r * oneskorenie_valcov;
		}
		spinning_in_progress = true;
		return true;
	}

	/// <summary>
	/// Puts the current world's symbols on the reels, at rest.
	/// </summary>
	public void ukaz_svet () {
		vysledok = vytoc ();
		for (int r = 0; r < 5; r++) {
			for (int k = 0; k < 3; k++) {
				if (itemy[r, k] == null) {
					itemy[r, k] = novy_item (r, k, 0f);
				}
				itemy[r, k].GetComponent<SpriteRenderer> ().sprite = item_sprites[PlayerPrefs.GetInt ("world") * 10 + vysledok[r, k]];
			}
		}
	}

	// Uses one of a power-up counter, if any is left; the last one puts its badge (action_visual_...) back to state 0.
	static bool pouzi (string counter) {
		if (PlayerPrefs.GetInt (counter) <= 0) {
			return false;
		}
		PlayerPrefs.SetInt (counter, PlayerPrefs.GetInt (counter) - 1);
		if (PlayerPrefs.GetInt (counter) == 0) {
			GameObject.Find ("action_visual_" + counter.Replace (" COUNTER", "").Replace (' ', '_')).GetComponent<goTo2> ().state = 0;
		}
		return true;
	}

	int[,] vytoc () {
		int[,] g = new int[5, 3];
		for (int r = 0; r < 5; r++) {
			for (int k = 0; k < 3; k++) {
				int los = Random.Range (0, 200);
				while (los >= vaha[g[r, k]]) {
					los -= vaha[g[r, k]];
					g[r, k]++;
				}
			}
		}
		return g;
	}

	// The win of the lines played, for the bet: a line pays when its symbol on the left reel is also on the
	// next two to four reels. The winning lines are listed in vyherne (line, length, win), if given.
	int vyhra (int[,] g, List<int[]> vyherne) {
		int spolu = 0;
		for (int l = 0; l < lines; l++) {
			int symbol = g[0, linie[l, 0]], dlzka = 1;
			while (dlzka < 5 && g[dlzka, linie[l, dlzka]] == symbol) {
				dlzka++;
			}
			if (dlzka >= 3) {
				spolu += bet * vyplata[symbol, dlzka - 3];
				if (vyherne != null) {
					vyherne.Add (new int[] { l, dlzka, bet * vyplata[symbol, dlzka - 3] });
				}
			}
		}
		return spolu;
	}

	// An item of the reel (from the pool when there is one), height above its row.
	GameObject novy_item (int r, int k, float height) {
		GameObject o = null;
		while (o == null && item_pooling.Count > 0) {
			o = item_pooling[0];
			item_pooling.RemoveAt (0);
		}
		if (o == null) {
			o = new GameObject ();
			o.AddComponent<SpriteRenderer> ();
			o.AddComponent<Recycle> ();
		}
		o.GetComponent<Recycle> ().enabled = true;
		o.name = "item_" + (r + 1) + "_" + (k + 1);
		o.transform.parent = GameObject.Find ("SLOT_MACHINE").transform;
		o.transform.localPosition = new Vector3 (valec_x[r], riadok_y[k] + height, item_z);
		o.GetComponent<SpriteRenderer> ().sprite = item_sprites[PlayerPrefs.GetInt ("world") * 10 + vysledok[r, k]];
		return o;
	}

	// Drops the reels (each after its wait) until the new symbols sit in their rows, then pays; between the
	// spins of an autospin it starts the next one.
	void tick_valce () {
		if (!spinning_in_progress) {
			if (auto_spin_TODO > 0 && --pauza_autospinu <= 0 && !roztoc ()) {
				Button.stop_autospin_if_active ();
			}
			return;
		}
		bool dopadli = true;
		for (int r = 0; r < 5; r++) {
			if (cakanie[r] > 0) {
				cakanie[r]--;
				dopadli = false;
				continue;
			}
			float d = Mathf.Min (rychlost, zostava[r]);
			zostava[r] -= d;
			foreach (GameObject o in padajuce[r]) {
				o.transform.localPosition -= new Vector3 (0f, d, 0f);
			}
			dopadli &= zostava[r] <= 0f;
		}
		if (dopadli) {
			vyhodnot ();
		}
	}

	// Pays the win of the spin and shows it: the winning reels and rays light up, more winning lines shake
	// the machine more, and the win against the stake picks the cheer, up to a giga win, which is paid when
	// collected.
	void vyhodnot () {
		spinning_in_progress = false;
		List<int[]> vyherne = new List<int[]> ();
		int win = vyhra (vysledok, vyherne) * (dvojita_vyhra ? 2 : 1);
		string popis = "";
		foreach (int[] v in vyherne) {
			popis += ", line " + (v[0] + 1) + ": " + v[1] + " x symbol " + (vysledok[0, linie[v[0], 0]] + 1) + " pays " + v[2];
			ALL.FX_MANAGER.line1_lightup_fx = ALL.FX_MANAGER.line2_lightup_fx = ALL.FX_MANAGER.line3_lightup_fx = true;
			ALL.FX_MANAGER.line4_lightup_fx |= v[1] >= 4;
			ALL.FX_MANAGER.line5_lightup_fx |= v[1] == 5;
			ALL.FX_MANAGER.tri_ziare_right_fx |= v[0] == 5 && v[1] == 5;
			ALL.FX_MANAGER.tri_ziare_left_fx |= v[0] == 6 && v[1] == 5;
		}
		for (int r = 0; r < 5; r++) {
			if (vysledok[r, 0] == vysledok[r, 1] && vysledok[r, 1] == vysledok[r, 2]) {
				ALL.FX_MANAGER.vertical_line_cislo_linie = r;
				ALL.FX_MANAGER.vertical_line_fx = true;
			}
		}
		if (vyherne.Count >= 5) {
			ALL.FX_MANAGER.combo_5x_fx = true;
		} else if (vyherne.Count == 4) {
			ALL.FX_MANAGER.combo_4x_fx = true;
		} else if (vyherne.Count == 3) {
			ALL.FX_MANAGER.combo_3x_fx = true;
		} else if (vyherne.Count == 2) {
			ALL.FX_MANAGER.combo_2x_fx = true;
		}

		float krat = (float)win / (bet * lines);
		if (krat >= 30) {
			ALL.FX_MANAGER.fx_a_giga_win = true;
			ALL.FX_MANAGER.fx_giga_win_collect = true;
			ALL.FX_MANAGER.fx_giga_win_collect_money = win;
			Button.stop_autospin_if_active ();
		} else {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + win);
			ALL.FX_MANAGER.random_money_fx = win > 0;
			if (krat >= 20) {
				ALL.FX_MANAGER.fx_a_mega_win = true;
			} else if (krat >= 15) {
				ALL.FX_MANAGER.fx_a_ultra_score = true;
			} else if (krat >= 10) {
				ALL.FX_MANAGER.fx_a_perfect = true;
			} else if (krat >= 8) {
				ALL.FX_MANAGER.fx_a_well_done = true;
			} else if (krat >= 6) {
				ALL.FX_MANAGER.fx_a_wow = true;
			} else if (krat >= 4) {
				ALL.FX_MANAGER.fx_a_brilliant = true;
			} else if (krat >= 3) {
				ALL.FX_MANAGER.fx_a_super = true;
			} else if (krat >= 2) {
				ALL.FX_MANAGER.fx_a_nice = true;
			} else if (krat >= 1) {
				ALL.FX_MANAGER.fx_a_good = true;
			}
		}
		refresh_money ();
		GameObject.Find ("txt_win").GetComponent<TextMesh> ().text = "" + win;

		string symboly = "";
		for (int k = 2; k >= 0; k--) {
			symboly += k < 2 ? " /" : "";
			for (int r = 0; r < 5; r++) {
				symboly += " " + (vysledok[r, k] + 1);
			}
		}
		print ("spin in world " + PlayerPrefs.GetInt ("world") + ", stake " + stavka + ": symbols" + symboly + " (top to bottom row), win " + win + (dvojita_vyhra ? " (2X WINS)" : "") + (krat >= 30 ? " (giga win, paid when collected)" : "") + popis + ", money " + PlayerPrefs.GetInt ("money"));

		refresh_experience ();
		if (PlayerPrefs.GetInt ("spin_counter") >= PlayerPrefs.GetInt ("levelup_req_spins_" + PlayerPrefs.GetInt ("level"))) {
			GameObject.Find ("level_up").GetComponent<goTo2> ().state = 1;
		}
		pauza_autospinu = oneskorenie_valcov * 3;
		if (auto_spin_TODO == 1) {
			Button.stop_autospin_if_active ();
		} else if (auto_spin_TODO > 1) {
			auto_spin_TODO--;
		}
	}

	//-------minigames and the slot wheel
	public GameObject minigame_wheel_prefab, minigame_shell_prefab, minigame_cards_prefab, minigame_treasure_prefab, minigame_dice_prefab;
	public KOLESO_ROTATION_SCRIPT koleso;
	// The prizes of the slot wheel's eight sectors, 45 degrees each from 0 degrees on.
	static int[] koleso_vyhry = { 100, 500, 150, 1000, 200, 2500, 250, 750 };
	int koleso_vyhra, koleso_spiny;

	/// <summary>
	/// The slot screen's minigame button shows the first minigame with free entries left
	/// ("FREE_MINIGAME_<X>"); with none, or during an autospin, it is hidden.
	/// </summary>
	public void refresh_show_minigames () {
		string[] hry = { "CARDS", "SHELL", "WHEEL", "TREASURE", "DICE" };
		Sprite[] ikony = { minigame_icon_enter_CARDS, minigame_icon_enter_SHELL, minigame_icon_enter_WHEEL, minigame_icon_enter_TREASURE, minigame_icon_enter_DICE };
		SpriteRenderer sr = GameObject.Find ("button_minigame_enter").GetComponent<SpriteRenderer> ();
		sr.sprite = null;
		for (int i = hry.Length - 1; i >= 0; i--) {
			if (PlayerPrefs.GetInt ("FREE_MINIGAME_" + hry [i]) > 0) {
				sr.sprite = ikony [i];
			}
		}
		sr.enabled = sr.sprite != null && auto_spin_TODO == 0;
		Button.setAllButtonsInMainHangarActive (sr.gameObject, sr.enabled);
	}

	/// <summary>
	/// Ends the wheel round, if one is on: its total shows in the reward FX and the wheel game fades out.
	/// </summary>
	public void end_wos () {
		if (koleso == null) {
			return;
		}
		ALL.FX_MANAGER.wheel_of_fortune_game_reward_fx = true;
		ALL.FX_MANAGER.wheel_of_fortune_game_reward_fx_cislo = "" + FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER> ().total_koleso_vyhra;
		ALL.FX_MANAGER.mince_spread_zo_stredu = true;
		GameObject.Find ("WHEEL_GAME").GetComponent<colorGoTo_all_sprites_inside> ().enabled = true;
		koleso = null;
		koleso_spiny = 0;
	}

	/// <summary>
	/// Spins the slot wheel to a sector drawn at random, whose prize ziskaj_vyhru_ukaz_fx pays when it
	/// stops. A round has one spin, and a second one once the extra spin offer was taken; the dark
	/// button covers the spin button meanwhile.
	/// </summary>
	public void roztoc_koleso () {
		if (koleso == null || koleso_vyhra != 0) {
			return;
		}
		bool extra_spin = FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER> ().extra_spin_fow_adv_trigered && GameObject.Find ("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state> ().state == 0;
		if (koleso_spiny > (extra_spin ? 1 : 0)) {
			return;
		}
		koleso_spiny++;
		int sektor = Random.Range (0, koleso_vyhry.Length);
		koleso_vyhra = koleso_vyhry [sektor];
		Button.setAllButtonsInMainHangarActive ("button_wheel_start_spin_dark", true);
		koleso.startSpinningToRot (sektor * 45 + Random.Range (10f, 35f));
	}

	/// <summary>
	/// KOLESO_ROTATION_SCRIPT reports here when a wheel stops. While no slot wheel prize is pending,
	/// the wheel that stopped is the space game's, and its prize is GameEngine's. The slot wheel's
	/// prize goes to "money" and to the round's total; the first stop offers an extra spin for an ad,
	/// the last one ends the round.
	/// </summary>
	public void ziskaj_vyhru_ukaz_fx () {
		if (koleso_vyhra == 0) { ALL.GAMEENGINE_LINK.ziskaj_vyhru_ukaz_fx (); return; }
		print ("koleso vyhra " + koleso_vyhra);
		PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + koleso_vyhra);
		refresh_money ();
		WHEEL_OF_FORTUNE_MANAGER wof = FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER> ();
		wof.total_koleso_vyhra += koleso_vyhra;
		wof.refresh_wheel_vyhry_info (wof.total_koleso_vyhra);
		koleso_vyhra = 0;
		if (!wof.extra_spin_fow_adv_trigered && je_inter_reklama_ready ()) {
			wof.extra_spin_fow_adv_trigered = true;
			GameObject.Find ("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state> ().state = 1;
			GameObject.Find ("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
		} else {
			end_wos ();
		}
	}

	//-------ads and coin packs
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
