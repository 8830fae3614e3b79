/*
 * Opens the ACTION_500 pop-up only when coins are very low, a saved "money" of 1000 or less. Every
 * 60th physics step it checks the same idle conditions as the other ACTION offers. Example: with
 * 1200 coins the test fails here, but it can pass for offers with the 15000 limit.
 */
using UnityEngine;

public class ACTION_500_SCRIPT : MonoBehaviour {
	private int timer=0;


	// Use this for initialization
	void Start () {

	}

	void FixedUpdate(){

		timer++;

		if(timer%60==0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >=100 && SLOTS.spinning_in_progress==false && SLOTS.ACTION_klud_timer==0 && SLOTS.je_inter_reklama_ready() && GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false  && PlayerPrefs.GetInt("money") <=1000 && GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled==false && GameObject.FindGameObjectWithTag("minigame")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().ready_to_action){
			Button.stop_autospin_if_active();
			// Every ACTION offer shares this timer, so while it is nonzero, all of them are held
			// back.
			SLOTS.ACTION_klud_timer=3600;
			GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state=1;
			GameObject.Find("ACTION_500").GetComponent<scale_by_state>().hide_faster_and_faster=false;
			Button.min_time_to_press_any_button_again=20;
		}
	}
}
