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
