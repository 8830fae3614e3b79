using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Space game lists kept on the main camera: the bazaar, the missions, the items unlocked by a level-up,
/// the wheel spins and the game phase.
/// </summary>
public class BM_MANAGER : MonoBehaviour {

	public static List<string> current_bazzar_itemlist = new List<string>();
	public static List<string> current_missions_list = new List<string>();
	public static List<string> new_leveluped_bazzar_itemlist = new List<string>();

	public static bool NEW_ITEM_IN_LEFT_SHOP;
	public static bool NEW_ITEM_IN_MIDDLE_SHOP;
	public static bool NEW_ITEM_IN_RIGHT_SHOP;

	public int current_spins;
	public int current_spins_max;
	public int bazzar_max_items = 3;
	public int one_bazzar_item_every_mins = 30;
	// The bazaar's goods as a world part keeps them: 0 name, 1 element characters, 2 kind (in, out or mid),
	// 3 elements of bought upgrades, 4 graphic index, 5 coin price.
	public string[] bazzar_katalog = { "Hut,N,in,,0,400", "Well,I,in,,1,600", "Forge,F,in,,2,900", "Mine,ND,in,,3,1200",
		"Tower,T,in,,4,1500", "Shrine,S,in,,5,1800", "Grander,ND,out,,1,1500", "Geyser,IF,out,,2,2000", "Sky Dock,TS,out,,3,2600" };

	void Awake () {
		ALL.BM_MANAGER_LINK = this;
		reload_current_bazzar_itemlist ();
	}

	//---------------------------------spins
	// The wheel's spins and their maximum are kept in PlayerPrefs; the spin texts show them.
	public void reload_current_spins () {
		current_spins = PlayerPrefs.GetInt ("current_spins");
		current_spins_max = PlayerPrefs.GetInt ("current_spins_max");
		GameEngine.refresh_spins_info ();
	}

	public static void add_spins (int n) {
		PlayerPrefs.SetInt ("current_spins", PlayerPrefs.GetInt ("current_spins") + n);
		ALL.BM_MANAGER_LINK.reload_current_spins ();
	}

	public static void add_spins_max (int n) {
		PlayerPrefs.SetInt ("current_spins_max", PlayerPrefs.GetInt ("current_spins_max") + n);
		ALL.BM_MANAGER_LINK.reload_current_spins ();
	}

	//---------------------------------faza hry
	/// <summary>
	/// The world moves the game on: six landed asteroids on the inner places end phase 0, three Nature
	/// parts end phase 1. The later phases are the tutorial's.
	/// </summary>
	public void refreshni_fazu_hry () {
		int casti = 0, nature = 0;
		for (int i = 0; i < 6; i++) {
			string cast = PlayerPrefs.GetString ("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i);
			if (cast != "") casti++;
			if (cast.Contains ("Nature")) nature++;
		}
		if (PlayerPrefs.GetInt ("Faza hry") == 0 && casti == 6) {
			PlayerPrefs.SetInt ("Faza hry", 1);
		}
		if (PlayerPrefs.GetInt ("Faza hry") == 1 && nature >= 3) {
			PlayerPrefs.SetInt ("Faza hry", 2);
		}
		refreshni_fazu_hry_VISUAL ();
	}

	/// <summary>
	/// Shows the phase on the scene: the asteroids of phase 0 and the grass asteroids of phase 1 go once
	/// their phase is over (a loaded save starts with the scene's ones).
	/// </summary>
	public static void refreshni_fazu_hry_VISUAL () {
		for (int i = 1; i <= 6; i++) {
			if (PlayerPrefs.GetInt ("Faza hry") > 0) DestroyImmediate (GameObject.Find ("Asteroid_" + i));
			if (PlayerPrefs.GetInt ("Faza hry") > 1 && i <= 3) DestroyImmediate (GameObject.Find ("Trava_" + i));
		}
	}

	// An inner place of the world taken by a landed asteroid.
	public static void set_asteroid_on_index (int index) {
		PlayerPrefs.SetString ("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index, "Asteroid,,in,,0,0");
	}

	//---------------------------------bazzar
	/// <summary>
	/// A random good of the catalogue as the bazaar lists it: the date it came (field 6) and the status "@0"
	/// new (field 7; "@1" seen, "@2" built). Kind 1 takes only "in" goods, 2 only "out" goods, others any.
	/// </summary>
	public string get_bazzar_item (int kind) {
		List<string> goods = new List<string> ();
		foreach (string item in bazzar_katalog) {
			if (kind != 1 && kind != 2 || item.Split (',') [2] == (kind == 1 ? "in" : "out")) {
				goods.Add (item);
			}
		}
		return goods [Random.Range (0, goods.Count)] + "," + ALL.DATETIME_NOW.ToString (System.Globalization.CultureInfo.InvariantCulture) + ",@0";
	}

	/// <summary>
	/// The bazaar's list and size as the save keeps them.
	/// </summary>
	public void reload_current_bazzar_itemlist () {
		bazzar_max_items = PlayerPrefs.GetInt ("bazzar_max_items", bazzar_max_items);
		current_bazzar_itemlist = new List<string> (PlayerPrefs.GetString ("current_bazzar_itemlist").Split (new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries));
	}

	/// <summary>
	/// Drops the built goods and those past their time (GameEngine.vypocitaj_cas_expiracie_bazzaru_z_ceny_itemu),
	/// then adds the good that has come in (novy_bazzar_item_prisiel; an "in" good at the first opening, and
	/// before level 1 unlocks the "out" goods); goods due meanwhile come one an opening.
	/// </summary>
	public void CHECK_BAZZAR_SHOP () {
		current_bazzar_itemlist.RemoveAll (bazzar_item_odchadza);
		string last = PlayerPrefs.GetString ("last_date_when_bazzar_item_was_added");
		if (novy_bazzar_item_prisiel ()) {
			current_bazzar_itemlist.Add (get_bazzar_item (last == string.Empty || PlayerPrefs.GetInt ("PLAYER_LEVEL") == 0 ? 1 : 0));
			ALL.save_date ("last_date_when_bazzar_item_was_added", last == string.Empty ? ALL.DATETIME_NOW : System.DateTime.Parse (last, System.Globalization.CultureInfo.InvariantCulture).AddMinutes (one_bazzar_item_every_mins));
		}
		save_bazzar_itemlist ();
	}

	// A good leaves the list once built ("@2") or past its time.
	bool bazzar_item_odchadza (string good) {
		string[] item = good.Split (',');
		return item [7] == "@2" || (ALL.DATETIME_NOW - System.DateTime.Parse (item [6], System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds >= ALL.GAMEENGINE_LINK.vypocitaj_cas_expiracie_bazzaru_z_ceny_itemu (int.Parse (item [5]));
	}

	/// <summary>
	/// Whether a good has come in for the next opening: one_bazzar_item_every_mins went by since the last one was
	/// due (or none came yet), and the goods that stay leave room below bazzar_max_items.
	/// </summary>
	public bool novy_bazzar_item_prisiel () {
		string last = PlayerPrefs.GetString ("last_date_when_bazzar_item_was_added");
		return current_bazzar_itemlist.FindAll (g => !bazzar_item_odchadza (g)).Count < bazzar_max_items && (last == string.Empty || (ALL.DATETIME_NOW - System.DateTime.Parse (last, System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds >= one_bazzar_item_every_mins * 60);
	}

	/// <summary>
	/// Writes "@" + status into field 7 of the good at that index (none there: nothing).
	/// </summary>
	public static void change_bazzar_status (int index, string status) {
		if (index < 0 || index >= current_bazzar_itemlist.Count) {
			return;
		}
		string[] item = current_bazzar_itemlist [index].Split (',');
		item [7] = "@" + status;
		current_bazzar_itemlist [index] = string.Join (",", item);
		save_bazzar_itemlist ();
	}

	public static void save_bazzar_itemlist () {
		PlayerPrefs.SetString ("current_bazzar_itemlist", string.Join ("|", current_bazzar_itemlist.ToArray ()));
	}

	public void increase_bazzar_max_items (int n) {
		bazzar_max_items = PlayerPrefs.GetInt ("bazzar_max_items", bazzar_max_items) + n;
		PlayerPrefs.SetInt ("bazzar_max_items", bazzar_max_items);
	}

	/// <summary>
	/// The goods that the level just reached brings to the bazaar: level 1 its "out" goods.
	/// </summary>
	public static void new_items_after_levelup () {
		new_leveluped_bazzar_itemlist = new List<string> ();
		foreach (string item in ALL.BM_MANAGER_LINK.bazzar_katalog) {
			if (PlayerPrefs.GetInt ("PLAYER_LEVEL") == 1 && item.Split (',') [2] == "out") {
				new_leveluped_bazzar_itemlist.Add (item);
			}
		}
	}

	//---------------------------------elementy
	/// <summary>
	/// The element characters of the part at that index: its own (field 1) and those of its bought upgrades (field 3).
	/// </summary>
	public static string get_all_elements_of_item_plus_bought_upgrades (int index) {
		string[] item = PlayerPrefs.GetString ("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index).Split (',');
		return item.Length > 3 ? item [1] + item [3] : string.Empty;
	}

	public static bool obsahuju_dva_retazce_aspom_jeden_spolocny_element (string a, string b) {
		return a.IndexOfAny (b.ToCharArray ()) >= 0;
	}

	/// <summary>
	/// Whether the player holds ("player_ELEMENTS" + index) at least one of these elements.
	/// </summary>
	public static bool porovnaj_ma_hrac_aspom_jeden_z_elementov (string elements) {
		foreach (char e in elements) {
			if (PlayerPrefs.GetInt ("player_ELEMENTS" + GameEngine.premen_element_na_index (e)) > 0) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Whether the part at that index of the player's world has at least one of these elements.
	/// </summary>
	public static bool porovnaj_ma_hracov_world_in_aspom_jeden_z_elementov (int index, string elements) {
		string[] item = PlayerPrefs.GetString ("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index).Split (',');
		return item.Length > 1 && obsahuju_dva_retazce_aspom_jeden_spolocny_element (item [1], elements);
	}

	//---------------------------------misie
	// A mission record: 0 name, 1 element characters needed, 2 minutes needed, 3 reward token, 4 date added,
	// 5 minutes to expire, 6 expiry text, 7 status "@0" new, "@1" seen, "@2" running, "@3" done, "@4" closed,
	// 8 start date, 9 "chance:elements used". The list is kept in PlayerPrefs "current_missions_list".
	public int missions_max_items = 3;
	public int one_mission_every_mins = 30;
	public static string[] mission_names = { "Comet Hunt", "Moon Expedition", "Magma Core Probe", "Ice Field Survey", "Lost Satellite", "Nebula Scan" };
	public static string[] mission_rewards = { "money100", "money150", "money200", "money250", "money300", "money500", "diamonds",
		"upgrade_common", "upgrade_medium", "upgrade_high", "spins5", "maxspin", "attack", "defense", "steal" };

	/// <summary>
	/// Loads the list, marks running missions whose time is up as done, drops closed missions and missions
	/// that expired before they were started, and adds one new mission every one_mission_every_mins (the
	/// first opening fills the list).
	/// </summary>
	public void CHECK_MISSIONS_SHOP () {
		current_missions_list = new List<string> (PlayerPrefs.GetString ("current_missions_list").Split (new char[]{'|'}, System.StringSplitOptions.RemoveEmptyEntries));
		for (int i = current_missions_list.Count - 1; i >= 0; i--) {
			string[] m = current_missions_list[i].Split (',');
			if (m[7] == "@2" && (ALL.DATETIME_NOW - System.DateTime.Parse (m[8], System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds >= int.Parse (m[2]) * 60) {
				change_mission_status (i, "3");
			} else if (misia_odchadza (current_missions_list[i])) {
				current_missions_list.RemoveAt (i);
			}
		}
		bool prvy_krat = PlayerPrefs.GetString ("last_date_when_mission_was_added") == string.Empty;
		while (current_missions_list.Count < missions_max_items && (prvy_krat || nova_misia_prisla ())) {
			current_missions_list.Add (new_mission ());
			ALL.save_date ("last_date_when_mission_was_added", ALL.DATETIME_NOW);
		}
		save_missions ();
	}

	// A mission leaves the list once closed ("@4"), or when it expired before it was started.
	static bool misia_odchadza (string mission) {
		string[] m = mission.Split (',');
		return m[7] == "@4" || (m[7] == "@0" || m[7] == "@1") && (ALL.DATETIME_NOW - System.DateTime.Parse (m[4], System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds >= int.Parse (m[5]) * 60;
	}

	/// <summary>
	/// Whether a mission has come in for the next opening: one_mission_every_mins went by since the last one came
	/// (or none came yet), and the saved missions that stay leave room below missions_max_items.
	/// </summary>
	public bool nova_misia_prisla () {
		string last = PlayerPrefs.GetString ("last_date_when_mission_was_added");
		return new List<string> (PlayerPrefs.GetString ("current_missions_list").Split (new char[]{'|'}, System.StringSplitOptions.RemoveEmptyEntries)).FindAll (m => !misia_odchadza (m)).Count < missions_max_items
			&& (last == string.Empty || (ALL.DATETIME_NOW - System.DateTime.Parse (last, System.Globalization.CultureInfo.InvariantCulture)).TotalMinutes >= one_mission_every_mins);
	}

	/// <summary>
	/// One to three kinds of element, one to three of each; 15 to 90 minutes; expires in one to three hours.
	/// </summary>
	public static string new_mission () {
		string elementy = string.Empty;
		for (int k = Random.Range (1, 4); k > 0; k--) {
			elementy += new string (GameEngine.premen_index_na_element (Random.Range (0, 6)), Random.Range (1, 4));
		}
		int expiracia = Random.Range (2, 7) * 30;
		return mission_names[Random.Range (0, mission_names.Length)] + "," + elementy + "," + Random.Range (1, 7) * 15 + "," + mission_rewards[Random.Range (0, mission_rewards.Length)]
			+ "," + ALL.DATETIME_NOW.ToString (System.Globalization.CultureInfo.InvariantCulture) + "," + expiracia + "," + ALL.time_prepocet (expiracia * 60) + ",@0,,0:";
	}

	public static void change_mission_status (int index, string status) {
		string[] m = current_missions_list[index].Split (',');
		m[7] = "@" + status;
		current_missions_list[index] = string.Join (",", m);
		save_missions ();
	}

	public static void save_missions () {
		PlayerPrefs.SetString ("current_missions_list", string.Join ("|", current_missions_list.ToArray ()));
	}
}
