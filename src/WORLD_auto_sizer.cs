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

	public void zoom_na_item (int index) {
	}

	public void end_zoom () {
	}
}
