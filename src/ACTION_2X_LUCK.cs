/*
 * Opens the ACTION_2X_LUCK pop-up when the saved "money" is at most 7500 and nothing else is busy.
 * Every 60th physics step it needs: a click idle count of at least 100, no spin, no statistics, no
 * title screen, no minigame, no overlay screen, SLOTS.je_inter_reklama_ready() true, and its
 * DateTime_CHECKER ready.
 */
using UnityEngine;

public class ACTION_2X_LUCK : MonoBehaviour {
	private int timer=0;


	// Use this for initialization
	void Start () {
		
	}

	void FixedUpdate(){

		timer++;

		if(timer%60==0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >=100 && SLOTS.spinning_in_progress==false && SLOTS.ACTION_klud_timer==0 && SLOTS.je_inter_reklama_ready() && GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false  && PlayerPrefs.GetInt("money") <=7500 && GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled==false && GameObject.FindGameObjectWithTag("minigame")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state==0  && GameObject.Find("ACTION_2X_LUCK").GetComponent<DateTime_CHECKER>().ready_to_action){
			Button.stop_autospin_if_active();
			// Every ACTION offer shares ACTION_klud_timer, so while it is nonzero, all of them
			// stay closed.
			SLOTS.ACTION_klud_timer=3600;
			GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state=1;
			GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().hide_faster_and_faster=false;
			Button.min_time_to_press_any_button_again=20;
		}
	}
}
