using UnityEngine;

/// <summary>
/// New game save and the randomized planets of other players.
/// </summary>
public class SAVE_MANAGER : MonoBehaviour {

	// The save of a new game: the period of the internet check (seconds), the wheel's first spins, and the
	// spaceship's parts after its reactor, each waiting for three of one element (SPACESHIP_BUILD_MANAGER).
	public static void new_game_setup () {
		PlayerPrefs.SetInt ("reconnecting_timer", 3);
		PlayerPrefs.SetInt ("current_spins", 5);
		PlayerPrefs.SetInt ("current_spins_max", 5);
		for (int i = 1; i < SPACESHIP_BUILD_MANAGER.nazvy_ship_parts.Length; i++) {
			PlayerPrefs.SetString (SPACESHIP_BUILD_MANAGER.nazvy_ship_parts [i], new string (GameEngine.premen_index_na_element (i - 1), 3));
		}
	}

	// The look of another player's planet: any of WORLD_MANAGER's planets.
	public static int get_any_randomized_planet_index () {
		return Random.Range (0, ALL.WORLD_MANAGER_LINK.grafika_planet.Length);
	}
}
