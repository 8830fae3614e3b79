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

	public void refresh_current_world_visual () {
	}

	/// <summary>
	/// The elements the player holds, by element index ("player_ELEMENTS" + index), as the missions count them.
	/// </summary>
	public void refresh_player_elements () {
		elements_unused = new int[6];
		for (int i = 0; i < 6; i++) {
			elements_unused[i] = PlayerPrefs.GetInt ("player_ELEMENTS" + i);
		}
	}

	public bool add_element_to_player (int element_index) {
		return false;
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
