/*
 * Opens the ACTION_UNLOCK_NEW_WORLD pop-up under the usual quiet-game checks, with "money" at most
 * 15000. It also requires the saved "SECRET WORLD COUNTER" to be below 2. The checks run every
 * 60th physics step.
 */
using UnityEngine;

public class ACTION_UNLOCK_NEW_WORLD : MonoBehaviour {
	private int timer=0;


	// Use this for initialization
	void Start () {
		
	}

	void FixedUpdate(){

		timer++;

		// PlayerPrefs.GetInt gives 0 for a missing key, so the counter test passes until the value
		// reaches 2. After that, this offer never opens.
		if(timer%60==0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >=100 && SLOTS.spinning_in_progress==false && SLOTS.ACTION_klud_timer==0 && SLOTS.je_inter_reklama_ready() && GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false  && PlayerPrefs.GetInt("money") <=15000 && GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled==false && GameObject.FindGameObjectWithTag("minigame")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<DateTime_CHECKER>().ready_to_action && PlayerPrefs.GetInt("SECRET WORLD COUNTER")<2 ){
			Button.stop_autospin_if_active();
			// ACTION_klud_timer is shared, so setting it here also holds back every other ACTION
			// offer.
			SLOTS.ACTION_klud_timer=3600;
			GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state=1;
			GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().hide_faster_and_faster=false;
			Button.min_time_to_press_any_button_again=20;
		}
	}
}
