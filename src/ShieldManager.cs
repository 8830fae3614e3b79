/*
 * Shows and hides shield sprites named shield_<side>_<layer> for six sides of up to three layers,
 * by setting their fade_in_out_by_state to 1 or 0. The player's layer counts are kept in
 * PlayerPrefs under player_shields_<side>.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShieldManager : MonoBehaviour {
	public static bool shields_are_visible=false;
	public GameObject effect_prefab;
	/// <summary>
	/// A one-shot request that turn_on_player_shields_with_effect sets and that both turn-on
	/// methods clear when they finish, so only the next turn-on spawns effects.
	/// </summary>
	private bool effect=false;

	// Use this for initialization
	void Start () {
	
	}//start
	
	public void turn_on_player_shields_with_effect () {
		effect = true;
		turn_on_player_shields ();
	}
	
	public void turn_on_player_shields () {
		shields_are_visible = true;
		for (int i = 1; i <= 6; i++) {
			for (int j = 1; j <= 3; j++) {
				if (PlayerPrefs.GetInt ("player_shields_" + i) >= j) {
					// Effects spawn only for layers that are not already shown, so redrawing
					// visible shields adds none.
					if ( effect && GameObject.Find("shield_"+i+"_"+j).GetComponent<fade_in_out_by_state>().state != 1) {
						Instantiate (effect_prefab, GameObject.Find("shield_"+i+"_"+j).transform.position , GameObject.Find("shield_"+i+"_"+j).transform.rotation);
					}
					GameObject.Find("shield_"+i+"_"+j).GetComponent<fade_in_out_by_state>().state = 1;
				}
			}
		}
		effect = false;
	}//turn_on_player_shields
	
	public void turn_on_specific_shields (List<int> _stity) {
		shields_are_visible = true;
		for (int i = 1; i <= 6; i++) {
			// _stity holds the layer counts for sides 1 to 6 at indices 0 to 5.
			for (int j = 1; j <= _stity[i-1]; j++) {
				if ( effect && GameObject.Find("shield_"+i+"_"+j).GetComponent<fade_in_out_by_state>().state != 1) {
					Instantiate (effect_prefab, GameObject.Find("shield_"+i+"_"+j).transform.position , GameObject.Find("shield_"+i+"_"+j).transform.rotation);
				}
				GameObject.Find("shield_"+i+"_"+j).GetComponent<fade_in_out_by_state>().state = 1;
			}
		}
		effect = false;
	}//turn_on_specific_shields

	public void turn_off_all_shields () {
		shields_are_visible = false;
		for (int i = 1; i <= 6; i++) {
			for (int j = 1; j <= 3; j++) {
				GameObject.Find("shield_"+i+"_"+j).GetComponent<fade_in_out_by_state>().state = 0;
			}
		}
	}

	public static int get_shield (int index) {
		index++;
		return PlayerPrefs.GetInt("player_shields_"+index);
	}//get_shield

	public static void damage_playerov_shield (int index) {
		index++;
		// The effect appears at the outermost layer the side still has, offset by -10 on z, and
		// then the stored count drops by one.
		Instantiate (FindObjectOfType<GameEngine>().reward_FX2_purple, GameObject.Find("shield_"+index+"_"+PlayerPrefs.GetInt("player_shields_"+index) ).transform.position + ALL.newVector3(0,0,-10), new Quaternion());
		PlayerPrefs.SetInt("player_shields_"+index, PlayerPrefs.GetInt("player_shields_"+index)-1);
		FindObjectOfType<ShieldManager>().turn_off_all_shields();
		FindObjectOfType<ShieldManager>().turn_on_player_shields();
	}

	public static void damage_AI_shield (int index) {
		index++;
		// Random.Range on ints excludes its maximum, so the hit lands on layer 1 or 2. AI hits
		// change no stored count.
		Instantiate (FindObjectOfType<GameEngine>().reward_FX2_blue, GameObject.Find("shield_"+index+"_"+Random.Range(1,3) ).transform.position + ALL.newVector3(0,0,-10), new Quaternion());
		FindObjectOfType<ShieldManager>().turn_off_all_shields();
		FindObjectOfType<ShieldManager>().turn_on_player_shields();
	}
	
}//ShieldManager
