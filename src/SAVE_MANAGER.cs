using UnityEngine;

/// <summary>
/// New game save and the randomized planets of other players.
/// </summary>
public class SAVE_MANAGER : MonoBehaviour {

	public static void new_game_setup () {
	}

	public static int get_any_randomized_planet_index () {
		return 0;
	}
}
