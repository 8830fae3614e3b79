/*
 * On start, hands the child txt label and "purchace200" to ALL.BUTTON_LINK. Every 60th tick after
 * that, it opens the SALE_200 banner when the player is idle, has never purchased, no screen or
 * minigame is open and the SALE_200 countdown is ready.
 */
using UnityEngine;

public class SALE_200_SCRIPT : MonoBehaviour {

    private int timer;

    // Use this for initialization
    void Start () {
        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace200", transform.Find("txt").GetComponent<TextMesh>());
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
           PlayerPrefs.GetInt("player has previously purchased") == 0 &&
           GameObject.Find("SALE_200").GetComponent<DateTime_CHECKER>().ready_to_action)
       {
           // Both sale scripts require SALE_klud_timer to be 0, so 18000 keeps either banner from
           // opening until it is back at 0.
           SLOTS.SALE_klud_timer = 18000;
           GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 1;
           GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = false;
           Button.min_time_to_press_any_button_again = 20;
           
       }
	}
}
