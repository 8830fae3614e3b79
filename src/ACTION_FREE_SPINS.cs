/*
 * Opens the ACTION_FREE_SPINS pop-up when the saved "money" is at most 15000 and the game is
 * quiet. Every 60th physics step it checks: click idle count at least 100, no spin, no statistics,
 * no title screen, no minigame, no overlay screen, the ad check, and this offer's
 * DateTime_CHECKER.
 */
using UnityEngine;

public class ACTION_FREE_SPINS : MonoBehaviour {
	private int timer=0;


	// Use this for initialization
	void Start () {

	}

	void FixedUpdate(){

		timer++;

		if(timer%60==0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >=100 && SLOTS.spinning_in_progress==false && SLOTS.ACTION_klud_timer==0 && SLOTS.je_inter_reklama_ready() && GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false  && PlayerPrefs.GetInt("money") <=15000 && GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled==false && GameObject.FindGameObjectWithTag("minigame")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_FREE_SPINS").GetComponent<DateTime_CHECKER>().ready_to_action){
			// Autospin is stopped before the pop-up is shown.
			Button.stop_autospin_if_active();
			// ACTION_klud_timer is shared, so this blocks every ACTION offer while it is nonzero.
			SLOTS.ACTION_klud_timer=3600;
			GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state=1;
			GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster=false;
			Button.min_time_to_press_any_button_again=20;
		}
	}
}
