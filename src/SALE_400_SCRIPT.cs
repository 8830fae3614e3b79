/*
 * Every 60 fixed steps, checks whether the lobby is idle and the SALE_400 timer is ready, and if
 * so opens the SALE_400 panel; on Start it fills the panel's "txt" label with the price of
 * "purchace400".
 */
using UnityEngine;

public class SALE_400_SCRIPT : MonoBehaviour
{
    private int timer;

    private void FixedUpdate()
    {
        timer++;
        // All of these must hold: cas_uplynuty_od_kliknutia_na_nejake_tlacitko is at least 100, no
        // spin is running, SALE_klud_timer is zero, STATISTIKA is disabled and no object tagged
        // minigame exists.
        if (timer % 60 == 0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >= 100 && !SLOTS.spinning_in_progress && SLOTS.SALE_klud_timer == 0 && !GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled && !GameObject.FindGameObjectWithTag("minigame"))
        {
            if (GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("SALE_400").GetComponent<DateTime_CHECKER>().ready_to_action)
            {
                // Setting SALE_klud_timer to 18000 makes the outer condition fail on later checks
                // until that counter is back at zero.
                SLOTS.SALE_klud_timer = 18000;
                GameObject.Find("SALE_400").GetComponent<scale_by_state>().state = 1;
                GameObject.Find("SALE_400").GetComponent<scale_by_state>().hide_faster_and_faster = false;
                Button.min_time_to_press_any_button_again = 20;
            }
        }
    }

    private void Start()
    {
        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace400", transform.Find("txt").GetComponent<TextMesh>(), string.Empty);
    }
}
