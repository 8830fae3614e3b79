using UnityEngine;

/// <summary>
/// New game save and the randomized planets of other players.
/// </summary>
public class SAVE_MANAGER : MonoBehaviour {

	public static void new_game_setup () {
	}

	// The look of another player's planet: any of WORLD_MANAGER's planets.
	public static int get_any_randomized_planet_index () {
		return Random.Range (0, ALL.WORLD_MANAGER_LINK.grafika_planet.Length);
	}
}
