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

	public void set_shields_automaticaly () {
	}

	// The world-part zoom: the world is a fifth bigger while a part is chosen (its index as in the save keys).
	public int zoom_na_index = -1;

	public void zoom_na_item (int index) {
		if (zoom_na_index < 0) {
			transform.localScale *= 1.2f;
		}
		zoom_na_index = index;
	}

	public void end_zoom () {
		if (zoom_na_index >= 0) {
			transform.localScale /= 1.2f;
		}
		zoom_na_index = -1;
	}
}
