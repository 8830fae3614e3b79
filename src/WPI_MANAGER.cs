using UnityEngine;
using System;

/// <summary>
/// World-part items: building, upgrading, money collection and the crafting countdown. Each part's marker
/// "bg_N_money_collect" (N = index + 1) tells a tap what to do: loading_bgs[7] while it builds or upgrades,
/// finish_building_sprite / finish_upgrade_sprite once that is done, money_collect_sprite once a whole period
/// of coins waits, loading_bgs[0..6] while a craft runs (6 once it is done, a tap opens the craft panel), none
/// when nothing waits (a tap opens the info panel).
/// </summary>
public class WPI_MANAGER : MonoBehaviour {

	public static bool activated = true;
	public static bool zapni_odpocitavanie_aktualneho_craftenia_worlditemu;

	public Sprite[] loading_bgs;
	public Sprite money_collect_sprite;
	public Sprite finish_building_sprite;
	public Sprite finish_upgrade_sprite;
	// A part yields a tenth of its price each period.
	public int perioda_sekund = 3600;

	void Awake () {
		ALL.WPI_MANAGER_LINK = this;
	}

	void Start () {
		Invoke ("offline_production_reward", 1f);
	}

	/// <summary>
	/// On return: the coins that each built part made since its "_MONEY_COLLECTION_DATE" are paid and its count
	/// starts again; OFFLINE_PRODUCTION_REWARD shows the sum and fades out. Parts that build or upgrade wait.
	/// </summary>
	public void offline_production_reward () {
		int spolu = 0;
		for (int i = 0; i < 13; i++) {
			string[] item = PlayerPrefs.GetString (kluc (i)).Split (',');
			if (item.Length > 5 && !item [0].Contains ("Asteroid") && PlayerPrefs.GetString (kluc (i) + "_MONEY_COLLECTION_DATE") != string.Empty
				&& PlayerPrefs.GetString (kluc (i) + "_BUILDING_END_DATETIME") == string.Empty && PlayerPrefs.GetString (kluc (i) + "_UPGRADE_END_DATETIME") == string.Empty) {
				spolu += vyprodukovane_peniaze (i);
				ALL.save_date (kluc (i) + "_MONEY_COLLECTION_DATE", ALL.DATETIME_NOW);
			}
		}
		if (spolu > 0) {
			GameEngine.SCORE += spolu;
			GameObject.Find ("OFFLINE_PRODUCTION_REWARD").transform.Find ("text_offline_production_reward").GetComponent<TextMesh> ().text = "+" + spolu;
			GameObject.Find ("OFFLINE_PRODUCTION_REWARD").GetComponent<FadeOut_special_for_offline_production_reward> ().START_FADEOUT ();
		}
	}

	void FixedUpdate () {
		if (ALL.timer % ALL.fps == 0) {
			CHECK_PROGRESS_AND_SHOW (false);
			if (zapni_odpocitavanie_aktualneho_craftenia_worlditemu) {
				zapni_odpocitavanie_aktualneho_craftenia_worlditemu_METODA ();
			}
		}
	}

	static string kluc (int index) {
		return "player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index;
	}

	/// <summary>
	/// Seconds from the date saved under key to now (negative while it is ahead).
	/// </summary>
	public static int sekundy_od (string key) {
		return (int)(ALL.DATETIME_NOW - DateTime.Parse (PlayerPrefs.GetString (key), System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds;
	}

	public static int peniaze_za_periodu (int index) {
		string[] item = PlayerPrefs.GetString (kluc (index)).Split (',');
		return item.Length > 5 ? int.Parse (item [5]) / 10 : 0;
	}

	/// <summary>
	/// The coins the part made since its "_MONEY_COLLECTION_DATE".
	/// </summary>
	public static int vyprodukovane_peniaze (int index) {
		return (int)((long)sekundy_od (kluc (index) + "_MONEY_COLLECTION_DATE") * peniaze_za_periodu (index) / ALL.WPI_MANAGER_LINK.perioda_sekund);
	}

	public static void CHECK_PROGRESS_AND_SHOW (bool b) {
		if (activated || b) {
			nieco_sa_mohlo_udiat_vsade ();
		}
	}

	/// <summary>
	/// Sets the marker of the part at that index from its save keys; for the selected part also the
	/// BUILDING_INFO texts (its name and the time left).
	/// </summary>
	public static void nieco_sa_mohlo_udiat_na_indexe (int index) {
		SpriteRenderer marker = GameObject.Find ("bg_" + (index + 1) + "_money_collect").GetComponent<SpriteRenderer> ();
		string[] item = PlayerPrefs.GetString (kluc (index)).Split (',');
		marker.enabled = item.Length > 5 && !item [0].Contains ("Asteroid");
		if (!marker.enabled) {
			return;
		}
		string koniec = PlayerPrefs.GetString (kluc (index) + "_BUILDING_END_DATETIME") != string.Empty ? "_BUILDING_END_DATETIME" : "_UPGRADE_END_DATETIME";
		if (PlayerPrefs.GetString (kluc (index) + koniec) != string.Empty) {
			int zostava = -sekundy_od (kluc (index) + koniec);
			marker.sprite = zostava > 0 ? ALL.WPI_MANAGER_LINK.loading_bgs [7] : koniec == "_BUILDING_END_DATETIME" ? ALL.WPI_MANAGER_LINK.finish_building_sprite : ALL.WPI_MANAGER_LINK.finish_upgrade_sprite;
			if (index == Button.index_of_last_clicked_worldpart) {
				GameObject.Find ("BUILDING_INFO").transform.Find ("txt").GetComponent<TextMesh> ().text = item [0];
				GameObject.Find ("BUILDING_INFO").transform.Find ("txt_time").GetComponent<TextMesh> ().text = zostava > 0 ? ALL.time_prepocet (zostava) : string.Empty;
			}
			return;
		}
		if (PlayerPrefs.GetString (kluc (index) + "_MONEY_COLLECTION_DATE") == string.Empty) {
			ALL.save_date (kluc (index) + "_MONEY_COLLECTION_DATE", ALL.DATETIME_NOW);
		}
		if (sekundy_od (kluc (index) + "_MONEY_COLLECTION_DATE") >= ALL.WPI_MANAGER_LINK.perioda_sekund) {
			marker.sprite = ALL.WPI_MANAGER_LINK.money_collect_sprite;
		} else if (PlayerPrefs.GetString (kluc (index) + "_CRAFT_ENDING_DATETIME") != string.Empty) {
			// A frame a minute of the craft's last six.
			marker.sprite = ALL.WPI_MANAGER_LINK.loading_bgs [Mathf.Clamp (6 + sekundy_od (kluc (index) + "_CRAFT_ENDING_DATETIME") / 60, 0, 6)];
		} else {
			marker.enabled = false;
		}
	}

	public static void nieco_sa_mohlo_udiat_vsade () {
		for (int i = 0; i < 13; i++) {
			nieco_sa_mohlo_udiat_na_indexe (i);
		}
	}

	/// <summary>
	/// Pays the part's coins since its last collection and starts counting again.
	/// </summary>
	public static void collect_money_from_worlditem (int index, Vector3 pos) {
		int peniaze = vyprodukovane_peniaze (index);
		GameEngine.SCORE += peniaze;
		ALL.save_date (kluc (index) + "_MONEY_COLLECTION_DATE", ALL.DATETIME_NOW);
		ALL.GAMEENGINE_LINK.FX_TEXT_ADV_VPREDU ("+" + peniaze, pos);
		nieco_sa_mohlo_udiat_na_indexe (index);
	}

	/// <summary>
	/// Ends a finished build: the part starts making coins.
	/// </summary>
	public static void finish_building (int index, Vector3 pos) {
		PlayerPrefs.SetString (kluc (index) + "_BUILDING_START_DATETIME", string.Empty);
		PlayerPrefs.SetString (kluc (index) + "_BUILDING_END_DATETIME", string.Empty);
		ALL.save_date (kluc (index) + "_MONEY_COLLECTION_DATE", ALL.DATETIME_NOW);
		Instantiate (ALL.GAMEENGINE_LINK.reward_FX, pos + ALL.newVector3 (0, 0, -10), new Quaternion ());
		nieco_sa_mohlo_udiat_na_indexe (index);
	}

	/// <summary>
	/// Ends a finished upgrade: its elements join the part's bought upgrades (field 3 of the record).
	/// </summary>
	public static void finish_upgrading (int index, Vector3 pos) {
		string[] item = PlayerPrefs.GetString (kluc (index)).Split (',');
		item [3] += PlayerPrefs.GetString (kluc (index) + "_UPGRADE_ELEMENTS");
		PlayerPrefs.SetString (kluc (index), string.Join (",", item));
		PlayerPrefs.SetString (kluc (index) + "_UPGRADE_ELEMENTS", string.Empty);
		PlayerPrefs.SetString (kluc (index) + "_UPGRADE_END_DATETIME", string.Empty);
		Instantiate (ALL.GAMEENGINE_LINK.reward_FX, pos + ALL.newVector3 (0, 0, -10), new Quaternion ());
		nieco_sa_mohlo_udiat_na_indexe (index);
	}

	/// <summary>
	/// One step of the selected part's craft countdown: the time left and the diamond price of speeding it up,
	/// or, once it is done, the craft panel with "Collect".
	/// </summary>
	public static void zapni_odpocitavanie_aktualneho_craftenia_worlditemu_METODA () {
		int zostava = -sekundy_od (kluc (Button.index_of_last_clicked_worldpart) + "_CRAFT_ENDING_DATETIME");
		if (zostava > 0) {
			GameObject.Find ("worldparts_info_txt_odpocet").GetComponent<TextMesh> ().text = ALL.time_prepocet (zostava);
			GameObject.Find ("worldparts_info_txt_odpocet2").GetComponent<TextMesh> ().text = ALL.time_prepocet (zostava);
			GameObject.Find ("tlacitko_elements_speed_up_txt").GetComponent<TextMesh> ().text = string.Empty + ALL.vypocitaj_dia_cenu_za_urychlenie_missie (zostava);
		} else {
			Button.worldparts_craft_refresh ();
		}
	}

	/// <summary>
	/// Swaps two parts of the world with all their keys (move).
	/// </summary>
	public static void vymen_worldparty (int a, int b) {
		foreach (string k in new[] { "", "_CRAFT_ENDING_DATETIME", "_MONEY_COLLECTION_DATE", "_BUILDING_START_DATETIME", "_BUILDING_END_DATETIME", "_UPGRADE_END_DATETIME", "_UPGRADE_ELEMENTS" }) {
			string s = PlayerPrefs.GetString (kluc (a) + k);
			PlayerPrefs.SetString (kluc (a) + k, PlayerPrefs.GetString (kluc (b) + k));
			PlayerPrefs.SetString (kluc (b) + k, s);
		}
		int craft = PlayerPrefs.GetInt (kluc (a) + "_CRAFT_INDEX", -1);
		PlayerPrefs.SetInt (kluc (a) + "_CRAFT_INDEX", PlayerPrefs.GetInt (kluc (b) + "_CRAFT_INDEX", -1));
		PlayerPrefs.SetInt (kluc (b) + "_CRAFT_INDEX", craft);
	}
}
