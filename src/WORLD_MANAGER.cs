using UnityEngine;

/// <summary>
/// The player's world on "WORLD": its look, its parts and the elements the player holds.
/// </summary>
public class WORLD_MANAGER : MonoBehaviour {

	public static int CURRENT_WORLD;

	public int[] elements_unused;
	public float[] grafika_mid_shop_only_scale;
	// The looks of the planets (SAVE_MANAGER.get_any_randomized_planet_index).
	public Sprite[] grafika_planet;
	// The parts' graphics by kind ("in", "out", "mid"), indexed by field 4 of a part's record.
	public Sprite[] grafika_in, grafika_out, grafika_mid;
	// The parts (0-11) that another player's planet shows while it is shown (set_world_visual), for the steal.
	public string[] AI_planet_parts = new string[12];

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

	/// <summary>
	/// The elements the player holds, by element index ("player_ELEMENTS" + index), as the missions count them.
	/// </summary>
	public void refresh_player_elements () {
		elements_unused = new int[6];
		for (int i = 0; i < 6; i++) {
			elements_unused[i] = PlayerPrefs.GetInt ("player_ELEMENTS" + i);
		}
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
		return (kind == "in" ? grafika_in : kind == "out" ? grafika_out : grafika_mid) [index];
	}

	/// <summary>
	/// The look of the part at that index (its place "bg_" + (index + 1) under world) from its record s: the
	/// good's graphic (kind and graphic index, fields 2 and 4), none for an empty place or an asteroid.
	/// </summary>
	public void set_world_look (Transform world, int index, string s) {
		string[] item = s.Split (',');
		world.Find ("bg_" + (index + 1)).GetComponent<SpriteRenderer> ().sprite = item.Length > 4 && !item [0].Contains ("Asteroid") ? get_graphic_by_index (item [2], int.Parse (item [4])) : null;
	}

	/// <summary>
	/// Gives world the look of planet planet_index in that colour, with the parts of the current world
	/// (players_parts) or, on another player's planet, goods of the bazaar: "in" ones inside, "out" ones outside,
	/// kept in AI_planet_parts.
	/// </summary>
	public void set_world_visual (GameObject world, int planet_index, Color color, bool players_parts) {
		world.GetComponent<SpriteRenderer> ().sprite = grafika_planet [planet_index];
		world.GetComponent<SpriteRenderer> ().color = color;
		if (players_parts) {
			refresh_current_world_visual ();
			return;
		}
		for (int i = 0; i < 12; i++) {
			AI_planet_parts [i] = ALL.BM_MANAGER_LINK.get_bazzar_item (i < 6 ? 1 : 2);
			set_world_look (i < 6 ? world.transform : world.transform.Find ("bg_" + (i + 1 - 6)), i, AI_planet_parts [i]);
		}
	}

	/// <summary>
	/// The held elements panel objName: the half full sprite of each element the player holds ("elementy_1" to
	/// "elementy_6", by element index) and its count.
	/// </summary>
	public void visual_update_CRAFTED_ELEMENTS_INFO (string objName, float scale) {
		refresh_player_elements ();
		for (int i = 1; i <= 6; i++) {
			GameObject.Find (objName).transform.Find ("elementy_" + i).GetComponent<SpriteRenderer> ().sprite = ALL.GAMEENGINE_LINK.shop_item_elements_list [6 + i - 1];
			GameObject.Find (objName).transform.Find ("elementy_" + i).GetComponent<SpriteRenderer> ().enabled = elements_unused [i - 1] > 0;
			GameObject.Find (objName).transform.Find ("elementy_" + i + "_txt").GetComponent<TextMesh> ().text = string.Empty + elements_unused [i - 1];
		}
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
