/*
 * Checks a submitted player name. It stores the name, shows a length message and saves the name
 * only when it has 3 to 9 characters. Every physics step, the result turns the enter button on or
 * off.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;
public class player_name_zadavanie_check : MonoBehaviour
{
	static public string player_name = "Player";
	static public bool player_name_is_ok = true;

	public void SubmitName(string arg)
	{
		player_name_is_ok = true;

		// The name is stored even when it is rejected. Only valid names are saved to PlayerPrefs.
		player_name = arg;

		if (arg.Length < 3) {
			player_name_is_ok = false;
			GameObject.Find ("player_name_condition").GetComponent<TextMesh> ().text = "Min 3 Characters";
		} else if (arg.Length > 9) {
			player_name_is_ok = false;
			GameObject.Find ("player_name_condition").GetComponent<TextMesh> ().text = "Max 9 Characters";
		} else {
			GameObject.Find ("player_name_condition").GetComponent<TextMesh> ().text = "Enter Your Name";
			PlayerPrefs.SetString ("PLAYER_NAME", arg);
		}
	}

	void FixedUpdate()
	{
		// The button's collider and its scale_by_state state follow the flag on every step, so
		// both stay in sync with the last submission.
		if (player_name_is_ok) {
			GameObject.Find ("button_enter_the_game").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("button_enter_the_game").GetComponent<scale_by_state> ().state = 1;
		} else {
			GameObject.Find ("button_enter_the_game").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("button_enter_the_game").GetComponent<scale_by_state> ().state = 0;
		}
	}
}
