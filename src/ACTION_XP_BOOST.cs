/*
 * Opens the ACTION_XP_BOOST pop-up when the game is quiet. It is the only ACTION offer here with
 * no coin limit. Every 60th physics step it checks: click idle count at least 100, no spin, no
 * statistics, no title screen, no minigame, no overlay screen, the ad check, and its
 * DateTime_CHECKER.
 */
using UnityEngine;

public class ACTION_XP_BOOST : MonoBehaviour {
	private int timer=0;


	// Use this for initialization
	void Start () {

	}

	void FixedUpdate(){

		timer++;

		if(timer%60==0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >=100 && SLOTS.spinning_in_progress==false && SLOTS.ACTION_klud_timer==0 && SLOTS.je_inter_reklama_ready() && GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false && GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled==false && GameObject.FindGameObjectWithTag("minigame")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_XP_BOOST").GetComponent<DateTime_CHECKER>().ready_to_action){
			Button.stop_autospin_if_active();
			// This timer is shared by all ACTION offers, so while it is nonzero, none of them can
			// open.
			SLOTS.ACTION_klud_timer=3600;
			GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state=1;
			GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().hide_faster_and_faster=false;
			Button.min_time_to_press_any_button_again=20;
		}
	}
}
