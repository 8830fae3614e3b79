/*
 * Opens the SALE_1000 banner when the game is quiet. At start it has the store price of
 * "purchace1000" written into the child "txt" TextMesh.
 */
using UnityEngine;

public class SALE_1000_SCRIPT : MonoBehaviour {
	private int timer=0;


	// Use this for initialization
	void Start () {
		ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace1000", transform.Find("txt").GetComponent<TextMesh>(), "");
	}

	void FixedUpdate(){



		timer++;

		// Checked only on physics steps 60, 120, 180 and so on. Unlike the ACTION offers, it needs
		// no coin limit and no ad check.
		if(timer%60==0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >=100 && SLOTS.spinning_in_progress==false && SLOTS.SALE_klud_timer==0 && GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled==false && GameObject.FindGameObjectWithTag("minigame")==null && GameObject.Find("options_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state==0 && GameObject.Find("SALE_1000").GetComponent<DateTime_CHECKER>().ready_to_action){
			// While SALE_klud_timer is nonzero, this check fails, so the banner cannot reopen.
			SLOTS.SALE_klud_timer=18000;
			GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state=1;
			GameObject.Find("SALE_1000").GetComponent<scale_by_state>().hide_faster_and_faster=false;
			Button.min_time_to_press_any_button_again=20;
		}
	}
}
