/*
 * Every 60th physics tick, checks whether the rate-game window may slide in. set_default_visual
 * returns the window and its five stars to their hidden starting state.
 */
using UnityEngine;

public class RATE_GAME_SCRIPT : MonoBehaviour {

    private int timer;

    // Use this for initialization
    void Start () {
        set_default_visual();
    }
	
	void FixedUpdate () {
	    timer++;
        // Opens only when the Button click timer shows at least 100 since the last click and no
        // spin or minigame runs. The statistics and the options, paytable and purchase screens
        // must be closed, the game not yet rated, and the window not already up. The window's
        // DateTime_CHECKER must also report its delay as over.
        if (timer % 60 == 0 && Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >= 100 && 
            !SLOTS.spinning_in_progress &&
            SLOTS.ACTION_klud_timer == 0 &&
            !GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled &&
            PlayerPrefs.GetInt("GAME_RATED") == 0 &&
            GameObject.FindGameObjectWithTag("minigame") == null &&
            GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 &&
            GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 &&
            GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0 &&
            GameObject.Find("rate_game_window").GetComponent<goTo2>().state == 0 && 
            GameObject.Find("rate_game_window").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            Button.stop_autospin_if_active();
            GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 1;
            Button.min_time_to_press_any_button_again = 30;
        }
	}

    public static void set_default_visual()
    {
        // The state is set before the position is read, because list_of_pos is indexed by it; this
        // snaps the window to entry 0 without animating.
        GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 0;
        GameObject.Find("rate_game_window").GetComponent<goTo2>().speed = 10;
        GameObject.Find("rate_game_window").transform.localPosition = GameObject.Find("rate_game_window").GetComponent<goTo2>().list_of_pos[GameObject.Find("rate_game_window").GetComponent<goTo2>().state];
        // Stars start with sprites hidden and colliders on so each can be clicked; antibutton and
        // the bg_over4/bg_under4 overlays are turned off.
        GameObject.Find("star1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star5").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("star1").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("star2").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("star3").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("star4").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("star5").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("antibutton").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("bg_over4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("bg_under4").GetComponent<SpriteRenderer>().enabled = false;
    }
}
