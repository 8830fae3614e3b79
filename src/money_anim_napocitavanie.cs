/*
 * Moves a TextMesh's number toward money_goto by calling SLOTS.postupny_nabiehac
 * tick_per_fixedupdate times per physics step.
 */
using UnityEngine;

public class money_anim_napocitavanie : MonoBehaviour
{
    public int money_goto;
    int i;
    public int tick_per_fixedupdate = 1;

    public void FixedUpdate()
    {
        for (i = 0; i < tick_per_fixedupdate; i++)
        {
            // The text must parse as an int; each pass reads back the previous pass's result.
            GetComponent<TextMesh>().text = "" + SLOTS.postupny_nabiehac(int.Parse(GetComponent<TextMesh>().text), money_goto, 29);
        }
    }
}
