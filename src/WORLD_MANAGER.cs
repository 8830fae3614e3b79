using UnityEngine;

/// <summary>
/// The player's world on "WORLD": its look, its parts and the elements the player holds.
/// </summary>
public class WORLD_MANAGER : MonoBehaviour {

	public static int CURRENT_WORLD;

	public int[] elements_unused;
	public float[] grafika_mid_shop_only_scale;
	// The parts' graphics by kind ("in", "out", "mid"), indexed by field 4 of a part's record.
	public Sprite[] grafika_in, grafika_out, grafika_mid;

	void Awake () {
		ALL.WORLD_MANAGER_LINK = this;
		ALL.WORLD_LINK = transform;
	}

	public void refresh_current_world_visual () {
	}

	public void refresh_player_elements () {
	}

	public bool add_element_to_player (int element_index) {
		return false;
	}

	public Sprite get_graphic_by_index (string kind, int index) {
		return (kind == "in" ? grafika_in : kind == "out" ? grafika_out : grafika_mid) [index];
	}

	public void set_world_look (Transform world, int index, string s) {
	}

	public void set_world_visual (GameObject world, int planet_index, Color color, bool b) {
	}

	public void visual_update_CRAFTED_ELEMENTS_INFO (string objName, float scale) {
	}

	/// <summary>
	/// The stored upgrades panel: the icon of each tier the player holds ("upgrade_1" to "upgrade_3") and its count.
	/// </summary>
	public void visual_update_STORED_UPGRADES_INFO () {
		for (int i = 1; i <= 3; i++) {
			GameObject.Find ("STORED_UPGRADES").transform.Find ("upgrade_" + i).GetComponent<SpriteRenderer> ().sprite = ALL.GAMEENGINE_LINK.upgrade_icon_list [i];
			GameObject.Find ("STORED_UPGRADES").transform.Find ("upgrade_" + i).GetComponent<SpriteRenderer> ().enabled = PlayerPrefs.GetInt ("player_UPGRADES_" + (i - 1)) > 0;
			GameObject.Find ("STORED_UPGRADES").transform.Find ("upgrade_" + i + "_txt").GetComponent<TextMesh> ().text = string.Empty + PlayerPrefs.GetInt ("player_UPGRADES_" + (i - 1));
		}
	}
}
