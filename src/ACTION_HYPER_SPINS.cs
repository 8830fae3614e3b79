/*
 * Opens the ACTION_HYPER_SPINS pop-up when the saved "money" is at most 17500, the highest coin
 * limit among these offers. The test runs on physics steps 60, 120, 180 and so on. It also needs
 * an idle count of at least 100, no spin, no statistics, no title screen, no minigame, no overlay,
 * the ad check, and a ready DateTime_CHECKER.
 */
using UnityEngine;

public class ACTION_HYPER_SPINS : MonoBehaviour {
	private int timer=0;


	// Use this for initialization
	void Start () {

	}

	void FixedUpdate(){

		timer++;

		if(timer%60==0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >=100 && SLOTS.spinning_in_progress==false && SLOTS.ACTION_klud_timer==0 && SLOTS.je_inter_reklama_ready() && GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false && PlayerPrefs.GetInt("money") <=17500 && GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled==false   && GameObject.FindGameObjectWithTag("minigame")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state==0 && GameObject.Find("ACTION_HYPER_SPINS").GetComponent<DateTime_CHECKER>().ready_to_action){
			Button.stop_autospin_if_active();
			// This timer is shared with every other ACTION offer, so none of them can open while
			// it is nonzero.
			SLOTS.ACTION_klud_timer=3600;
			GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state=1;
			GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster=false;
			Button.min_time_to_press_any_button_again=20;
		}
	}
}
