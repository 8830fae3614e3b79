using UnityEngine;
using System;

/// <summary>
/// Warp travel between planets: through the nebula's ways once the spaceship is built, and back to the
/// player's planet (way 0). "current_warp" keeps where the player is.
/// </summary>
public class WARP_MANAGER : MonoBehaviour {

	public static bool current_warp_is_player_planet = true;
	public static int[] nebula_ways = { 0, 11, 12, 21, 22, 23, 31, 32, 41, 42, 51, 52, 53 };

	public GameObject fx_prefab5;

	void Awake () {
		ALL.WARP_MANAGER_LINK = this;
		current_warp_is_player_planet = PlayerPrefs.GetInt ("current_warp") == 0;
	}

	/// <summary>
	/// Warps to the next way after the current place whose "nebula_way_unlocked_<way>" holds no element still
	/// needed; after the last way comes the player's planet. Needs the built spaceship
	/// ("button_nebula_travel_unlocked", which SPACESHIP_BUILD_MANAGER.visualize_ship writes).
	/// </summary>
	public void warp_travel () {
		if (PlayerPrefs.GetInt ("button_nebula_travel_unlocked") == 0) {
			ALL.notification_TEXT ("Build Your Spaceship First");
			return;
		}
		int i = Array.IndexOf (nebula_ways, PlayerPrefs.GetInt ("current_warp"));
		do {
			i = (i + 1) % nebula_ways.Length;
		} while (nebula_ways[i] != 0 && ALL.je_v_stringu_nejaky_element (PlayerPrefs.GetString ("nebula_way_unlocked_" + nebula_ways[i])));
		PlayerPrefs.SetInt ("current_warp", nebula_ways[i]);
		current_warp_is_player_planet = nebula_ways[i] == 0;
		fx_prefab5.GetComponent<ParticleSystem> ().enableEmission = true;
		Invoke ("warp_end", 1.5f);
	}

	public void warp_end () {
		fx_prefab5.GetComponent<ParticleSystem> ().enableEmission = false;
		Button.SHOW_SOLAR_SYSTEM_BUTTON ();
	}
}
