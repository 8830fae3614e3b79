using UnityEngine;

/// <summary>
/// New game save and the randomized planets of other players.
/// </summary>
public class SAVE_MANAGER : MonoBehaviour {

	// The save of a new game: the period of the internet check (seconds) and the wheel's first spins.
	public static void new_game_setup () {
		PlayerPrefs.SetInt ("reconnecting_timer", 3);
		PlayerPrefs.SetInt ("current_spins", 5);
		PlayerPrefs.SetInt ("current_spins_max", 5);
	}

	// The look of another player's planet: any of WORLD_MANAGER's planets.
	public static int get_any_randomized_planet_index () {
		return Random.Range (0, ALL.WORLD_MANAGER_LINK.grafika_planet.Length);
	}
}
