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
	public void CHECK_MISSIONS_SHOP () {
	}

	public static void change_mission_status (int index, string status) {
	}
}
