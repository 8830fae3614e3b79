/*
 * Ensures a day counter exists and sets the seven daily bonus buttons from it: days before the
 * current one show as done, the current day is clickable, and later days stay locked.
 */
using UnityEngine;

public class DAILY_BONUS_SCRIPT : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // A new game opens on day 1 (with 0 every day would stay locked).
        if (PlayerPrefs.GetInt("current daily bonus") == 0) PlayerPrefs.SetInt("current daily bonus", 1);
        set_default_visual();
	}
	
	void FixedUpdate () {
	    
	}

    public static void set_default_visual()
    {
        GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 0;
        GameObject.Find("rate_game_window").transform.localPosition = GameObject.Find("rate_game_window").GetComponent<goTo2>().list_of_pos[GameObject.Find("rate_game_window").GetComponent<goTo2>().state];
    }
    public static void set_visual_buttons()
    {
        GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state = 1;
        // Each day is first reset to locked, then unlocked or marked done. With current daily
        // bonus 3, days 1 and 2 show db_i_done without a collider, day 3 hides db_3 and takes
        // clicks, and days 4 to 7 keep db_i visible and unclickable.
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("db_" + i).GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("db_" + i).GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("db_" + i + "_done").GetComponent<SpriteRenderer>().enabled = false;
            if (i <= PlayerPrefs.GetInt("current daily bonus"))
            {
                GameObject.Find("db_" + i).GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("db_" + i).GetComponent<SpriteRenderer>().enabled = false;
                if (i < PlayerPrefs.GetInt("current daily bonus"))
                {
                    GameObject.Find("db_" + i + "_done").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("db_" + i).GetComponent<BoxCollider>().enabled = false;
                }

            }
        }
    }
}
