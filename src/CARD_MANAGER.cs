/*
 * Runs a four-card colour-guessing round. Start deals four random card values, and each guess
 * through farba_vybrana locks the buttons and starts the effect on the current deck. FixedUpdate
 * then waits until that deck object is gone before judging the guess. state is advanced before
 * judging, so the card checked is farby[state-1] and the prize row is vyhry_txt{state}. A wrong
 * guess ends the round unpaid, a fourth right guess pays, and otherwise the cards_selected marker
 * moves to the reached row.
 */
using UnityEngine;
using System.Collections.Generic;

public class CARD_MANAGER : MonoBehaviour {

    /// <summary>
    /// Guesses made so far, 0 to 4; it picks the next deck, the prize row and the card to check.
    /// </summary>
    public int state = 0;
    public Sprite[] cards;
    /// <summary>
    /// Card values 0 to 3, used as indexes into cards; value % 2 is the colour compared with the
    /// guess.
    /// </summary>
    public List<int> farby;
    /// <summary>
    /// Deck being revealed; FixedUpdate treats it turning null as the end of the reveal.
    /// </summary>
    private GameObject obj;
    private bool sleduj_obj = false;
    private int last_selected_color = -1;
    
	void Start () {
	    farby = new List<int>();
        for(int i=0;i<4;i++){
            // Random.Range with int arguments excludes the upper bound, so values are 0 to 3 and
            // cards needs at least four sprites.
            farby.Add(Random.Range(0,4));
            GameObject.Find("CARD_DECK_" + (1+i)).transform.Find("undercard").GetComponent<SpriteRenderer>().sprite = cards[farby[i]];
        }
	}

    public void farba_vybrana(int farba)
    {
        last_selected_color = farba;
        if (state == 0)
            obj = GameObject.Find("CARD_DECK_1");
        else if (state == 1)
            obj = GameObject.Find("CARD_DECK_2");
        else if (state == 2)
            obj = GameObject.Find("CARD_DECK_3");
        else if (state == 3)
            obj = GameObject.Find("CARD_DECK_4");
        sleduj_obj = true;
        // The guessed colour's button goes to alpha 0.35 and the other to 0.9, so a guess of 0
        // dims button_red_dark.
        if (farba == 0)
        {
            ALL.pom_color = GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color;
            ALL.pom_color.a = 0.35f;
            GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

            ALL.pom_color = GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color;
            ALL.pom_color.a = 0.9f;
            GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;
        }
        else
        {
            ALL.pom_color = GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color;
            ALL.pom_color.a = 0.9f;
            GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

            ALL.pom_color = GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color;
            ALL.pom_color.a = 0.35f;
            GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;
        }
        GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_black_dark").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = true;
        obj.GetComponent<FX_CONTINUITY>().enabled = true;
        // First card only: if it would not match the guess, 70 times in 100 it is re-dealt and its
        // sprite replaced. The new value is random, so it can still mismatch. For example,
        // farby[0]=3 is colour 1, a guess of 0 mismatches, and a re-deal to 2 would match.
        if(state == 0 && (farby[0]%2 != last_selected_color) && (Random.Range(0,100)<70)){
            farby[0] = Random.Range(0,4);
            GameObject.Find("CARD_DECK_" + (1)).transform.Find("undercard").GetComponent<SpriteRenderer>().sprite = cards[farby[0]];
        }
        // Incremented last, because the deck lookup and the first-card check both read the old
        // value.
        state++;
    }

    public void end_game(bool successfull=false)
    {
        if (successfull){
            ALL.FX_MANAGER.cards_game_reward_fx = true;
            ALL.FX_MANAGER.cards_game_reward_fx_cislo = GameObject.Find("vyhry_txt"+state).GetComponent<TextMesh>().text;
            // The prize is the number shown in vyhry_txt{state}, added to stored money; int.Parse
            // throws on non-numeric text before money changes.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt" + state).GetComponent<TextMesh>().text));
			SLOTS.refresh_money();
            ALL.FX_MANAGER.mince_spread_zo_stredu = true;
        }
        GameObject.Find("CARDS_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
    }

    public void vyhra_showed()
    {
        // All four prize texts reset to (white*3 + black)/4 = (0.75, 0.75, 0.75, 1), a light grey.
        GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.white * 3.00f + Color.black) / 4.00f;
        GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.white * 3.00f + Color.black) / 4.00f;
        GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.white * 3.00f + Color.black) / 4.00f;
        GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.white * 3.00f + Color.black) / 4.00f;
        // The reached row is tinted with the mean of yellow and green; at state 4 the guessing
        // buttons are also switched off.
        if (state == 1)
            GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2.00f;
        else if (state == 2)
            GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2.00f;
        else if (state == 3)
            GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2.00f;
        else if (state == 4)
        {
            GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = (Color.yellow + Color.green) / 2.00f;
            Button.setAllButtonsInMainHangarActive("button_red_dark", false);
            Button.setAllButtonsInMainHangarActive("button_black_dark", false);
            Button.setAllButtonsInMainHangarActive("button_stop_dark", false);
            Button.setAllButtonsInMainHangarActive("button_red", false);
            Button.setAllButtonsInMainHangarActive("button_black", false);
        }

        // The shine moves to the next deck, state+1; at state 4 there is none.
        if (state == 1)
            GameObject.Find("CARD_DECK_2").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
        else if (state == 2)
            GameObject.Find("CARD_DECK_3").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
        else if (state == 3)
            GameObject.Find("CARD_DECK_4").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
    }

    void FixedUpdate () {
        if(sleduj_obj){
            // A destroyed Unity object compares equal to null, so this fires once the deck is
            // destroyed; clearing sleduj_obj makes it run once per guess.
            if(obj == null){
                sleduj_obj = false;
                GameObject.Find("button_red_dark").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("button_red_dark").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("button_black_dark").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("button_black_dark").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("button_stop_dark").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("button_stop_dark").GetComponent<BoxCollider>().enabled = false;
                vyhra_showed();
                // The colour is checked first; a right fourth guess pays the top prize.
                if(farby[state-1]%2 != last_selected_color){ // prohra
                    FindObjectOfType<CARD_MANAGER>().end_game();
                }else if(state==4){ // dopresadil do 4. vyhry nastal ZISK, vyhrava max
                    FindObjectOfType<CARD_MANAGER>().end_game(true);
                }else
                    GameObject.Find("cards_selected").GetComponent<goTo2>().state = state;
            }
        }
	}
}
