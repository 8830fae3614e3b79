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
	public int bazzar_max_items;
	public int one_bazzar_item_every_mins;

	void Awake () {
		ALL.BM_MANAGER_LINK = this;
	}

	//---------------------------------spins
	public void reload_current_spins () {
	}

	public static void add_spins (int n) {
	}

	public static void add_spins_max (int n) {
	}

	//---------------------------------faza hry
	public void refreshni_fazu_hry () {
	}

	public static void refreshni_fazu_hry_VISUAL () {
	}

	public static void set_asteroid_on_index (int index) {
	}

	//---------------------------------bazzar
	public string get_bazzar_item (int kind) {
		return string.Empty;
	}

	public void reload_current_bazzar_itemlist () {
	}

	public void CHECK_BAZZAR_SHOP () {
	}

	public static void change_bazzar_status (int index, string status) {
	}

	public void increase_bazzar_max_items (int n) {
	}

	public static void new_items_after_levelup () {
	}

	//---------------------------------elementy
	public static string get_all_elements_of_item_plus_bought_upgrades (int index) {
		return string.Empty;
	}

	public static bool obsahuju_dva_retazce_aspom_jeden_spolocny_element (string a, string b) {
		return false;
	}

	public static bool porovnaj_ma_hrac_aspom_jeden_z_elementov (string elements) {
		return false;
	}

	public static bool porovnaj_ma_hracov_world_in_aspom_jeden_z_elementov (int index, string elements) {
		return false;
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
			if (m[7] == "@2" && (ALL.DATETIME_NOW - System.DateTime.Parse (m[8])).TotalSeconds >= int.Parse (m[2]) * 60) {
				change_mission_status (i, "3");
			} else if (m[7] == "@4" || (m[7] == "@0" || m[7] == "@1") && (ALL.DATETIME_NOW - System.DateTime.Parse (m[4])).TotalSeconds >= int.Parse (m[5]) * 60) {
				current_missions_list.RemoveAt (i);
			}
		}
		bool prvy_krat = PlayerPrefs.GetString ("last_date_when_mission_was_added") == string.Empty;
		while (current_missions_list.Count < missions_max_items && (prvy_krat || (ALL.DATETIME_NOW - System.DateTime.Parse (PlayerPrefs.GetString ("last_date_when_mission_was_added"))).TotalMinutes >= one_mission_every_mins)) {
			current_missions_list.Add (new_mission ());
			ALL.save_date ("last_date_when_mission_was_added", ALL.DATETIME_NOW);
		}
		save_missions ();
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
			+ "," + ALL.DATETIME_NOW + "," + expiracia + "," + ALL.time_prepocet (expiracia * 60) + ",@0,,0:";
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
