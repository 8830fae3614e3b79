/*
 * Runs the three-shell minigame. start_shuffle arms FixedUpdate, which waits 100 steps and then
 * calls tick every 10th step; each tick picks a pair of slots and hands both shells to
 * switch_two_shells, which animates them through FX_CONTINUITY. After 15 swaps,
 * zobraz_volbu_skrupiniek enables the three choice buttons, and choose_win lifts the picked shell.
 * The object named shell2 is the one tracked as hiding the ball, so the result depends on which
 * shell now sits in the chosen slot. end_game pays 500 on a win and, in both cases, starts the
 * fade on SHELL_GAME.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SHELL_MANAGER : MonoBehaviour
{
    /// <summary>
    /// The x positions of slots 0, 1 and 2. pos2 is left at its default of 0, so the slots sit at
    /// -4.59, 0 and 4.59.
    /// </summary>
    private float pos2;
    private float pos1 = -4.59f;
    private float pos3 = 4.59f;
    public int state;
    public int timer;
    public bool started;
    /// <summary>
    /// bb1 and bb2 hold the previous swap's slot pair, and aa1 and aa2 hold the current candidate.
    /// The -1 start lets the first tick accept any pair.
    /// </summary>
    public int bb1 = -1;
    public int bb2 = -1;
    public int aa1 = -1;
    public int aa2 = -1;
    /// <summary>
    /// Ordered by slot, not by name: switch_two_shells swaps entries, so shells_list[k] is always
    /// the shell currently in slot k.
    /// </summary>
    public List<GameObject> shells_list;
    private int schuffle_count;

    private void Awake()
    {
        shells_list = new List<GameObject>();
        shells_list.Add(transform.Find("shell1").gameObject);
        shells_list.Add(transform.Find("shell2").gameObject);
        shells_list.Add(transform.Find("shell3").gameObject);
        Button.setAllButtonsInMainHangarActive("button_shell_1", false);
        Button.setAllButtonsInMainHangarActive("button_shell_2", false);
        Button.setAllButtonsInMainHangarActive("button_shell_3", false);
    }

    private void FixedUpdate()
    {
        if (!started)
        {
            return;
        }
        // schuffle_count is raised only by switch_two_shells, so the loop stops after exactly 15
        // swaps. The first 100 steps are a pause before any movement.
        if (schuffle_count < 15)
        {
            timer++;
            if (timer > 100 && timer % 10 == 0)
            {
                tick();
            }
        }
        else
        {
            // Clearing started right after this call keeps the Invoke from being queued again on
            // later steps.
            Invoke("zobraz_volbu_skrupiniek", 0.4f);
            started = false;
        }
    }

    public void start_shuffle()
    {
        started = true;
        transform.Find("shell2").GetComponent<FX_CONTINUITY>().enabled = true;
        Button.setAllButtonsInMainHangarActive("button_shuffle", false);
    }

    /// <summary>
    /// num is a slot index from 0 to 2, and the button names are 1-based. Every shell button is
    /// hidden, then only the picked one is shown again with its collider off. It is tinted (0.25,
    /// 0.25, 0.25) and stays opaque, because both colors have alpha 1 and (3·1 + 1) / 4 = 1.
    /// </summary>
    public void choose_win(int num)
    {
        Button.setAllButtonsInMainHangarActive("button_shell_1", false);
        Button.setAllButtonsInMainHangarActive("button_shell_2", false);
        Button.setAllButtonsInMainHangarActive("button_shell_3", false);
        Button.setAllButtonsInMainHangarActive("button_shell_" + (num + 1), true);
        Button.setAllCollidersActive("button_shell_" + (num + 1), false);
        GameObject.Find("button_shell_" + (num + 1)).GetComponent<SpriteRenderer>().color = (Color.black * 3 + Color.white) / 4;
        shells_list[num].GetComponent<FX_CONTINUITY>().enabled = true;
        shells_list[num].GetComponent<FX_CONTINUITY>().timer = 0;
        shells_list[num].GetComponent<FX_CONTINUITY>().state = 0;
        // The shell rises to y 2.18 and then drops back to 0.25, with each leg lasting 100 ticks
        // of FX_CONTINUITY.
        shells_list[num].GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 100;
        shells_list[num].GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 100;
        shells_list[num].GetComponent<FX_CONTINUITY>().list_of_positions[0] = new Vector3(shells_list[num].transform.localPosition.x, 2.18f, -0.7f);
        shells_list[num].GetComponent<FX_CONTINUITY>().list_of_positions[1] = new Vector3(shells_list[num].transform.localPosition.x, 0.25f, -0.7f);
        // A win is decided by the shell's name, so it holds even after 15 swaps have moved shell2
        // to a different slot.
        if (shells_list[num].name == "shell2")
        {
            GameObject.Find("shell_ball").GetComponent<SpriteRenderer>().enabled = true;
            // The ball is placed 0.5 below the shell and offset by +0.5 on z.
            GameObject.Find("shell_ball").transform.position = shells_list[num].transform.position - new Vector3(0f, 0.5f, -0.5f);
            GameObject.Find("shell_ball").transform.Find("fx").GetComponent<scale_by_state>().state = 1;
            Invoke("end_game_suc_delayed", 1.6f);
        }
        else
        {
            Invoke("end_game_suc_failed", 1.2f);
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
    /// Sets every shell's FX_CONTINUITY to state 1 at timer 20 and enables the three pick buttons.
    /// </summary>
    public void zobraz_volbu_skrupiniek()
    {
        shells_list[0].GetComponent<FX_CONTINUITY>().timer = 20;
        shells_list[1].GetComponent<FX_CONTINUITY>().timer = 20;
        shells_list[2].GetComponent<FX_CONTINUITY>().timer = 20;
        shells_list[0].GetComponent<FX_CONTINUITY>().state = 1;
        shells_list[1].GetComponent<FX_CONTINUITY>().state = 1;
        shells_list[2].GetComponent<FX_CONTINUITY>().state = 1;
        Button.setAllButtonsInMainHangarActive("button_shell_1", true);
        Button.setAllButtonsInMainHangarActive("button_shell_2", true);
        Button.setAllButtonsInMainHangarActive("button_shell_3", true);
    }

    public void tick()
    {
        // Range with int arguments excludes the upper bound, so aa1 is 0 or 1. Adding 1 or 2
        // modulo 3 guarantees aa2 differs from aa1; for example, aa1 = 1 plus 2 gives aa2 = 0.
        aa1 = UnityEngine.Random.Range(0, 2);
        aa2 = (aa1 + UnityEngine.Random.Range(1, 3)) % 3;
        // The same unordered pair as the last swap is rejected in either order, and tick calls
        // itself until it draws a different pair.
        if ((aa1 == bb1 && aa2 == bb2) || (aa1 == bb2 && aa2 == bb1))
        {
            tick();
        }
        else
        {
            bb1 = aa1;
            bb2 = aa2;
            switch_two_shells(aa1, aa2);
        }
    }

    public void switch_two_shells(int i, int j)
    {
        schuffle_count++;
        // The ball sprite is hidden at every swap, so it is seen only when choose_win shows it.
        GameObject.Find("shell_ball").GetComponent<SpriteRenderer>().enabled = false;
        GameObject first_shell = shells_list[i];
        GameObject second_shell = shells_list[j];
        // The list entries are swapped at once, but first_shell and second_shell keep pointing at
        // the objects that must travel.
        GameObject swap_temp = shells_list[i];
        shells_list[i] = shells_list[j];
        shells_list[j] = swap_temp;
        first_shell.GetComponent<FX_CONTINUITY>().enabled = true;
        second_shell.GetComponent<FX_CONTINUITY>().enabled = true;
        first_shell.GetComponent<FX_CONTINUITY>().timer = 0;
        first_shell.GetComponent<FX_CONTINUITY>().state = 0;
        second_shell.GetComponent<FX_CONTINUITY>().timer = 0;
        second_shell.GetComponent<FX_CONTINUITY>().state = 0;
        // Both shells move through two legs, one of 5 ticks and one of 10, at speed 3.
        first_shell.GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 5;
        first_shell.GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 10;
        second_shell.GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 5;
        second_shell.GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 10;
        first_shell.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[0] = 3f;
        first_shell.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[1] = 3f;
        second_shell.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[0] = 3f;
        second_shell.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[1] = 3f;
        float from_x = 0f;
        float to_x = 0f;
        if (i == 0)
        {
            from_x = pos1;
        }
        if (i == 1)
        {
            from_x = pos2;
        }
        if (i == 2)
        {
            from_x = pos3;
        }
        if (j == 0)
        {
            to_x = pos1;
        }
        if (j == 1)
        {
            to_x = pos2;
        }
        if (j == 2)
        {
            to_x = pos3;
        }
        // The two shells pass through the same midpoint x on opposite arcs, one above at y 2.25
        // and one below at -1.25, and land in each other's slot. For example, swapping 0 and 2
        // gives a midpoint of (−4.59 + 4.59) / 2 = 0.
        first_shell.GetComponent<FX_CONTINUITY>().list_of_positions[0] = new Vector3((from_x + to_x) / 2f, 2.25f, -0.7f);
        first_shell.GetComponent<FX_CONTINUITY>().list_of_positions[1] = new Vector3(to_x, 0.25f, -0.7f);
        second_shell.GetComponent<FX_CONTINUITY>().list_of_positions[0] = new Vector3((from_x + to_x) / 2f, -1.25f, -0.7f);
        second_shell.GetComponent<FX_CONTINUITY>().list_of_positions[1] = new Vector3(from_x, 0.25f, -0.7f);
    }

    /// <summary>
    /// The payout goes straight into the "money" PlayerPrefs key, then refresh_money updates the
    /// display. The fade on SHELL_GAME is started whether the player won or lost.
    /// </summary>
    public void end_game(bool successfull = false)
    {
        if (successfull)
        {
            ALL.FX_MANAGER.shell_game_reward_fx = true;
            ALL.FX_MANAGER.shell_game_reward_fx_cislo = "500";
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 500);
            SLOTS.refresh_money();
            ALL.FX_MANAGER.mince_spread_zo_stredu = true;
        }
        GameObject.Find("SHELL_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }
}
