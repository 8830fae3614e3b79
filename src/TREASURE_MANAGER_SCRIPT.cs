/*
 * Runs the three-chest minigame. Each choose_win click spends one opening and either shows gold
 * and pays 1000 after a delay, or shows an empty chest. The first empty chest offers the
 * ACTION_EXTRA_CHEST panel, and a second empty chest ends the game with no reward; end_game fades
 * TREASURE_GAME in both cases.
 */
using System;
using UnityEngine;

public class TREASURE_MANAGER_SCRIPT : MonoBehaviour
{
    public Sprite chest_opened_gold_prefab;
    public Sprite chest_opened_nothing_prefab;
    public int timer;
    public bool opened_second_chest;
    public int number_of_openings = 1;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void choose_win(int index)
    {
        // With no openings left the click is ignored. Since the count starts at 1, a click after
        // the first miss does nothing unless number_of_openings is raised again.
        if (number_of_openings > 0)
        {
            number_of_openings--;
        }
        else
        {
            return;
        }
        // The winner is rolled on each click, not fixed in advance, among the chests 1 to 3.
        int winning_index = UnityEngine.Random.Range(1, 4);
        if (index == winning_index)
        {
            GameObject.Find("chest" + index).GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, GameObject.Find("chest" + index).transform.position, new Quaternion());
            Invoke("end_game_suc_delayed", 3f);
            Button.setAllButtonsInMainHangarActive("button_chest_" + 1, false);
            Button.setAllButtonsInMainHangarActive("button_chest_" + 2, false);
            Button.setAllButtonsInMainHangarActive("button_chest_" + 3, false);
        }
        else
        {
            Instantiate(ALL.SLOTS_LINK.reward_boom_prefab, GameObject.Find("chest" + index).transform.position, new Quaternion());
            GameObject.Find("chest" + index).GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
            // opened_second_chest separates the first miss, which offers the extra chest after 1.4
            // s, from the second, which ends the game after 1.4 s.
            if (!opened_second_chest)
            {
                opened_second_chest = true;
                Invoke("delayed_extra_chest", 1.4f);
            }
            else
            {
                Invoke("end_game_suc_failed", 1.4f);
            }
            // On a miss only the clicked chest's button is hidden, while a win hides all three.
            Button.setAllButtonsInMainHangarActive("button_chest_" + index, false);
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

    public void delayed_extra_chest()
    {
        GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 1;
    }

    /// <summary>
    /// A win adds 1000 to the "money" PlayerPrefs key and refreshes the display.
    /// </summary>
    public void end_game(bool successfull = false)
    {
        if (successfull)
        {
            ALL.FX_MANAGER.treasure_game_reward_fx = true;
            ALL.FX_MANAGER.treasure_game_reward_fx_cislo = "1000";
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 1000);
            SLOTS.refresh_money();
            ALL.FX_MANAGER.mince_spread_zo_stredu = true;
        }
        GameObject.Find("TREASURE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }
}
