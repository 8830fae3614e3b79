using UnityEngine;

/// <summary>
/// Zoom of the world on "WORLD_MAIN": the welcome, the attack and the world-part zoom.
/// </summary>
public class WORLD_auto_sizer : MonoBehaviour {

	public static bool xenabled;

	public bool attack_zoom;
	public bool attack_zoom_2;

	void Awake () {
		ALL.WORLD_auto_sizer_LINK = this;
	}

	// The size WORLD_MAIN eases to when no attack flies: 1, smaller while the defense's buttons go round the planet.
	float velkost = 1f;

	/// <summary>
	/// After the welcome (xenabled) WORLD_MAIN eases each tick to its size: to nothing while the attack flies
	/// away from the player's world (attack_zoom) or away from the AI planet (attack_zoom_2), a fifth bigger
	/// while a part is zoomed; so a world that the attack put at scale 0 or 7 grows or shrinks back.
	/// </summary>
	void FixedUpdate () {
		if (!xenabled) {
			return;
		}
		if (velkost != 1f && GameEngine.last_selected_vyhra != "defense") {
			velkost = 1f;
		}
		float ciel = attack_zoom || attack_zoom_2 ? 0f : zoom_na_index >= 0 ? velkost * 1.2f : velkost;
		transform.localScale = (transform.localScale * 9 + Vector3.one * ciel) / 10;
	}

	// The defense prize: the world gets smaller until its shields are placed, so the buttons round it fit.
	public void set_shields_automaticaly () {
		velkost = 0.8f;
	}

	// The world-part zoom: the world grows while a part is chosen (its index as in the save keys), see FixedUpdate.
	public int zoom_na_index = -1;

	public void zoom_na_item (int index) {
		zoom_na_index = index;
	}

	public void end_zoom () {
		zoom_na_index = -1;
	}
}
