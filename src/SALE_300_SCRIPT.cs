/*
 * On start, hands the child txt label and "purchace300" to ALL.BUTTON_LINK. Every 60th tick after
 * that, it opens the SALE_300 banner when the player is idle, no screen or minigame is open and
 * its countdown is ready; the purchase history flag is not checked.
 */
using UnityEngine;

public class SALE_300_SCRIPT : MonoBehaviour {

    private int timer;

    // Use this for initialization
    void Start () {

        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace300", transform.Find("txt").GetComponent<TextMesh>());

	}
	
	void FixedUpdate () {

       timer++;
       if (timer % 60 == 0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >= 100 &&
           !SLOTS.spinning_in_progress &&
           SLOTS.SALE_klud_timer == 0 &&
           !GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled &&
           GameObject.FindGameObjectWithTag("minigame") == null &&
           GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 &&
           GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 &&
           GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0 &&
           GameObject.Find("SALE_300").GetComponent<DateTime_CHECKER>().ready_to_action)
       {
           // The shared SALE_klud_timer set to 18000 holds off both sale banners until it returns
           // to 0; hide_faster_and_faster is cleared for this showing.
           SLOTS.SALE_klud_timer = 18000;
           GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 1;
           GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = false;
           Button.min_time_to_press_any_button_again = 20;
           
       }
	}
}
