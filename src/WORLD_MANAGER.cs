using UnityEngine;

/// <summary>
/// The player's world on "WORLD": its look, its parts and the elements the player holds.
/// </summary>
public class WORLD_MANAGER : MonoBehaviour {

	public static int CURRENT_WORLD;

	public int[] elements_unused;
	public float[] grafika_mid_shop_only_scale;

	void Awake () {
		ALL.WORLD_MANAGER_LINK = this;
		ALL.WORLD_LINK = transform;
	}

	// Puts each saved part of the current world (0-12) on its place, as attack_destroy_AI_worldpart does for one.
	public void refresh_current_world_visual () {
		for (int i = 0; i <= 12; i++) {
			set_world_look (i < 6 ? transform : transform.Find ("bg_" + (i + 1 - 6)), i, PlayerPrefs.GetString ("player_world_" + CURRENT_WORLD + "_index_" + i));
		}
	}

	public void refresh_player_elements () {
	}

	// One more element of that index for the player, up to 99 of a kind.
	public bool add_element_to_player (int element_index) {
		if (PlayerPrefs.GetInt ("player_ELEMENTS" + element_index) >= 99) {
			return false;
		}
		PlayerPrefs.SetInt ("player_ELEMENTS" + element_index, PlayerPrefs.GetInt ("player_ELEMENTS" + element_index) + 1);
		refresh_player_elements ();
		return true;
	}

	public Sprite get_graphic_by_index (string kind, int index) {
		return null;
	}

	public void set_world_look (Transform world, int index, string s) {
	}

	public void set_world_visual (GameObject world, int planet_index, Color color, bool b) {
	}

	public void visual_update_CRAFTED_ELEMENTS_INFO (string objName, float scale) {
	}

	public void visual_update_STORED_UPGRADES_INFO () {
	}
}
