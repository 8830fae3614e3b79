/*
 * Runs an odd-or-even dice round. hod_kocky throws both physics dice and stores the pick, and
 * FixedUpdate waits for them to settle, reads each die's top face and judges the sum. Pick 0 wins
 * on an odd sum and pick 1 on an even one. Each win moves the dicewin_selected marker one row, and
 * the fourth win pays through end_game. The first loss leads to the extra-dice offer through
 * delayed_extra_dice; a later loss ends the round unpaid after 1.4 s.
 */
using UnityEngine;

public class DICE_MANAGER : MonoBehaviour {

    private Vector3 pos1, pos2, _pos1, _pos2;

    private Color cc;

    /// <summary>
    /// Frames left before the dice are judged; above 0 means a throw is in flight.
    /// </summary>
    public int check_dopad;
    int last_choose = -1;
    /// <summary>
    /// Set on the first loss and never cleared in this class, so each instance grants the extra try
    /// once.
    /// </summary>
    private bool used_second_dicetry = false;

    public void hod_kocky(int type, float multiplier = 1.00f)
    {
        print("hod kocky");
        // The int Range gives 200 to 399 upward, times 2.25 and multiplier; rethrows pass 0.3 for
        // a weaker toss. dice1 gets two torque kicks, dice2 one.
        GameObject.Find("dice1").GetComponent<Rigidbody>().AddForce(Random.Range(-250f, 250f) * 3.25f, Random.Range(200, 400) * 2.25f * multiplier, Random.Range(-250f, 250f) * 3.25f);
        GameObject.Find("dice1").GetComponent<Rigidbody>().AddTorque(Random.Range(-360f, 360f), (float)Random.Range(-360, 360), Random.Range(-360f, 360f));
        GameObject.Find("dice1").GetComponent<Rigidbody>().AddTorque(Random.Range(-360f, 360f), (float)Random.Range(-360, 360), Random.Range(-360f, 360f));
        GameObject.Find("dice2").GetComponent<Rigidbody>().AddForce(Random.Range(-250f, 250f) * 3.25f, Random.Range(200, 400) * 2.25f * multiplier, Random.Range(-250f, 250f) * 3.25f);
        GameObject.Find("dice2").GetComponent<Rigidbody>().AddTorque(Random.Range(-360f, 360f), (float)Random.Range(-360, 360), Random.Range(-360f, 360f));

        check_dopad = 280;

        // Seeds the positions FixedUpdate compares against to detect stillness.
        pos1 = GameObject.Find("dice1").transform.localPosition;
        pos2 = GameObject.Find("dice2").transform.localPosition;

        last_choose = type;

        Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", true);
        Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", true);
        cc = GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
        cc.a = 0.92f;
        GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        cc = GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
        cc.a = 0.92f;
        GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;

        // Both buttons go to alpha 0.92, then the picked one drops to 0.5: pick 0 dims the odd
        // button, any other value the even one.
        if (last_choose == 0)
        {
            cc = GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
            cc.a = 0.5f;
            GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        }
        else
        {
            cc = GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
            cc.a = 0.5f;
            GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        }
    }

    public void makeExtraDiceRoll()
    {
        GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = true;
        Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", false);
        Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", false);
    }
	
	void FixedUpdate () {

        if (check_dopad > 0)
        {
            _pos1 = pos1;
            _pos2 = pos2;

            pos1 = GameObject.Find("dice1").transform.localPosition;
            pos2 = GameObject.Find("dice2").transform.localPosition;

            // One frame per tick, plus 25 more when neither die moved, so still dice are judged
            // within 11 ticks (280 / 26 rounded up) instead of 280.
            check_dopad--;

            if (pos1 == _pos1 && pos2 == _pos2)
            {
                check_dopad -= 25;
            }

            if (check_dopad <= 0)
            {
                // Judged only if both dice are below local y -29.1; otherwise they are thrown
                // again with the same pick at 0.3 strength, restarting the count at 280.
                if (GameObject.Find("dice1").transform.localPosition.y < -29.1f)
                {
                    if (GameObject.Find("dice2").transform.localPosition.y < -29.1f)
                    {

                        float hodnota1 = 0, hodnota2 = 0, max_vzdialenost = 0;

                        // The child dice_i farthest from a point far below the scene is the
                        // highest one, so i is the face on top.
                        for (int i = 1; i <= 6; i++)
                        {
                            if (max_vzdialenost < Vector3.Distance(GameObject.Find("dice1").transform.Find("dice_" + i).transform.position, new Vector3(0, -1000, 0)))
                            {
                                max_vzdialenost = Vector3.Distance(GameObject.Find("dice1").transform.Find("dice_" + i).transform.position, new Vector3(0, -1000, 0));
                                hodnota1 = i;
                            }
                        }
                        max_vzdialenost = 0;
                        for (int i = 1; i <= 6; i++)
                        {
                            if (max_vzdialenost < Vector3.Distance(GameObject.Find("dice2").transform.Find("dice_" + i).transform.position, new Vector3(0, -1000, 0)))
                            {
                                max_vzdialenost = Vector3.Distance(GameObject.Find("dice2").transform.Find("dice_" + i).transform.position, new Vector3(0, -1000, 0));
                                hodnota2 = i;
                            }
                        }

                        float cislo_pom = 0;
                        // An even sum moves the popup to x 5.25 instead of 1, e.g. "3+5 = 8".
                        if ((hodnota1 + hodnota2) % 2 == 0) cislo_pom = 3.4f + 0.85f;
                        ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, new Vector3(1f + cislo_pom, -2.4f, -78.5f), new Quaternion());
                        ALL.pom_obj.GetComponent<TextMesh>().text = hodnota1 + "+" + hodnota2 + " = " + (hodnota1 + hodnota2);
                        ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet = 250;
                        ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply = 0.75f;
                        ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0;
                        ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize = 350;
                        ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color = Color.white;

                        // vyhra
                        if ((last_choose == 0 && (hodnota1 + hodnota2) % 2 != 0) || (last_choose == 1 && (hodnota1 + hodnota2) % 2 == 0))
                        {
                            Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", false);
                            Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", false);
                            GameObject.Find("dicewin_selected").GetComponent<goTo2>().state++;
                            if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4)
                            {
                                end_game_suc_delayed();
                            }

                            GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = false;
                        }
                        else
                        {
                            if(!used_second_dicetry)
                            {
                                used_second_dicetry = true;
                                // Invoke finds methods by name string, so renaming
                                // delayed_extra_dice or end_game_suc_failed breaks these calls
                                // without a compile error.
                                Invoke("delayed_extra_dice", 1.4f);
                            }else
                                Invoke("end_game_suc_failed", 1.4f);
                            GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                    else
                        hod_kocky(last_choose, 0.3f);
                }
                else
                    hod_kocky(last_choose, 0.3f);
            }
        }
	}
    public void end_game_suc_delayed()
    {
        end_game(true);
    }
    public void end_game_suc_failed()
    {
        end_game(false);
    }
    /// <summary>
    /// Pays the prize text of the marker's current row, e.g. state 2 reads vyhry_txt2; int.Parse
    /// throws on non-numeric text before money changes. The fade starts and the dice camera turns
    /// off either way.
    /// </summary>
    public void end_game(bool successfull=false) // funkcia je aj na end = vyplatenie
    {
        if (successfull)
        {
            ALL.FX_MANAGER.dice_game_reward_fx = true;
            ALL.FX_MANAGER.dice_game_reward_fx_cislo = GameObject.Find("vyhry_txt" + GameObject.Find("dicewin_selected").GetComponent<goTo2>().state).GetComponent<TextMesh>().text;
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt" + GameObject.Find("dicewin_selected").GetComponent<goTo2>().state).GetComponent<TextMesh>().text));
            SLOTS.refresh_money();
            ALL.FX_MANAGER.mince_spread_zo_stredu = true;
        }
        GameObject.Find("DICE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
        GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = false;
    }


    /// <summary>
    /// Hides the dice view and sets ACTION_EXTRA_DICE to state 1; makeExtraDiceRoll turns the
    /// camera back on and hides the parity buttons.
    /// </summary>
    public void delayed_extra_dice()
    {
        GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = false;
        GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 1;
    }
}
