/*
 * Drives the game's panels and two flows, a market purchase and a mission, by setting integer
 * state fields on goTo2, fade_in_out_by_state and scale_by_state components looked up by scene
 * name. Every named object must exist and be active when a method runs, because GameObject.Find
 * skips inactive objects. confirm_item_build charges coins and diamonds, writes the chosen market
 * record and its timers into PlayerPrefs for the current world, then closes the placement window
 * and returns to the main screen. open_selected_mission branches on the eighth comma field of the
 * mission record: it fills the detail window with element coverage and odds, toggles a speed-up
 * button, or rolls the outcome of a finished mission. The TOTAL_ helpers are paired open/close
 * routines that other methods chain, and world_chosen_pokladanie, the camera's goTo2 state and
 * itemScript.disable_itemScripty are shared flags they set and later read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class Button : MonoBehaviour
{
    /// <summary>
    /// Both currencies are checked before anything is deducted, so a failed check changes no score.
    /// zvysna_cena, dia_doplatok, currently_buying_bazzar_item and polozenie_itemu_index are read
    /// as already set; nothing here assigns them.
    /// </summary>
    public void confirm_item_build()
    {
        //STAI SA AK SI MOTAT DIAMANTY
        bool datcheck = false;
        // Coins must be at least zvysna_cena and diamonds at least dia_doplatok. With 500 coins
        // against a price of 400, but 2 diamonds against a surcharge of 3, the check fails.
        if (GameEngine.SCORE >= zvysna_cena && GameEngine.SCORE_DIAMONDS >= dia_doplatok) { datcheck = true; }
        if (datcheck == false)
        {
            ALL.notification_TEXT("You Need " + dia_doplatok + " Diamonds");
            // The failure path closes the placement window and bazaar view, then shuts the shops,
            // then opens the purchase shop. The purchase shop opens last, so its camera state 4
            // and hidden top-left buttons are what remain after TOTAL_OPEN_MAIN ran inside
            // TOTAL_CLOSE_SHOPS.
            TOTAL_CLOSE_CURRENCY_USAGE_ITEM_PLACEMENT();
            TOTAL_BACK_TO_BAZZAR();
            TOTAL_CLOSE_SHOPS();
            TOTAL_OPEN_PURCHACE_SHOP();
        }
        else //MAME DOST BODOV NA BUILDNUTIE ITEMU
        {
            // Deduction happens only on this branch, after both currency checks pass.
            GameEngine.SCORE -= zvysna_cena;
            GameEngine.SCORE_DIAMONDS -= dia_doplatok;

            // Fades out the currency conversion overlay, disables its collider so the window stops
            // catching clicks, and moves both inner halves back to state 0.
            GameObject.Find("currency_conversion_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
            GameObject.Find("CURRENCY_CONVERSION_WINDOW").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2>().state = 0;
            GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;

            // Sets the eighth comma-separated field of the record to "@1" by string replacement.
            // The changed string is the one saved below and the one later looked up in
            // current_bazzar_itemlist.
            currently_buying_bazzar_item = currently_buying_bazzar_item.Replace(currently_buying_bazzar_item.Split(',')[7], "@1");

            // The third field selects a slot offset: "in" keeps 0, "out" and "mid" add 6, and any
            // other value also stays 0. With polozenie_itemu_index 3 and "out", every save key
            // below ends in "_index_8".
            int USERDATAPOSUN = 0;
            if (currently_buying_bazzar_item.Split(',')[2] == "in") { } //1 - 10
            else if (currently_buying_bazzar_item.Split(',')[2] == "out") { USERDATAPOSUN = 6; } // 7 - 16
            else if (currently_buying_bazzar_item.Split(',')[2] == "mid") { USERDATAPOSUN = 6; } // 7 - 16

            //SAVE 1
            PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (polozenie_itemu_index - 1 + USERDATAPOSUN), currently_buying_bazzar_item);

            //SAVE 2
            PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (polozenie_itemu_index - 1 + USERDATAPOSUN) + "_CRAFT_ENDING_DATETIME", string.Empty);//ukonci craft
            // The empty end time and a craft index of -1 reset the craft keys of this slot, so no
            // craft is recorded for the newly placed item.
            PlayerPrefs.SetInt("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (polozenie_itemu_index - 1 + USERDATAPOSUN) + "_CRAFT_INDEX", -1);//ukonci craft
            // The upgrade under way on the place ends with the old part, as its craft does.
            PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (polozenie_itemu_index - 1 + USERDATAPOSUN) + "_UPGRADE_END_DATETIME", string.Empty);
            PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (polozenie_itemu_index - 1 + USERDATAPOSUN) + "_UPGRADE_ELEMENTS", string.Empty);

            //SAVE 3
            ALL.save_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (polozenie_itemu_index - 1 + USERDATAPOSUN) + "_MONEY_COLLECTION_DATE", ALL.DATETIME_NOW);
            // Money collection and build start are stamped with the same ALL.DATETIME_NOW value.
            ALL.save_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (polozenie_itemu_index - 1 + USERDATAPOSUN) + "_BUILDING_START_DATETIME", ALL.DATETIME_NOW);
            // The build ends 10 * 60 = 600 seconds, that is ten minutes, after placement.
            ALL.save_date("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (polozenie_itemu_index - 1 + USERDATAPOSUN) + "_BUILDING_END_DATETIME", ALL.DATETIME_NOW.AddSeconds(10 * 60));

            //Refresh world so the new item pops up
            GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().refresh_current_world_visual();

            //FX
            Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX, GameObject.Find("button_world_choose_" + polozenie_itemu_index).transform.position + ALL.newVector3(0, 0, 10), transform.rotation);

            //PERSISTENT BAZZAR ITEM USED STATUS = 2
            BM_MANAGER.change_bazzar_status(BM_MANAGER.current_bazzar_itemlist.IndexOf(currently_buying_bazzar_item), "2");
            // Runs after change_bazzar_status, so refreshni_fazu_hry sees the item already at
            // status "2".
            Camera.main.GetComponent<BM_MANAGER>().refreshni_fazu_hry();

            //uzatvari vsetkky potrebne krmytky a opta ich otvor
            TOTAL_CLOSE_CURRENCY_USAGE_ITEM_PLACEMENT();
            // Uses the variant that does not reopen the right shop. TOTAL_OPEN_MAIN then resets
            // the camera to state 0 and restores the top buttons.
            TOTAL_BACK_TO_BAZZAR_but_not_open_it();
            TOTAL_OPEN_MAIN();
        }
    }

    /// <summary>
    /// Rounds the coin shortfall up to whole diamonds at 500 coins each. A price of 1200 with SCORE
    /// 100 gives (1100 + 499) / 500 = 3, and a shortfall of exactly 500 gives 1.
    /// </summary>
    public static int kolko_chyba_diamantov(int cena)
    {
        return ((cena - GameEngine.SCORE) + 499) / 500;
    }

    /// <summary>
    /// Stores obj in last_selected_mission first. The record is then looked up each time through
    /// the mission_index of its AdventureItemScript.
    /// </summary>
    public static void open_selected_mission(GameObject obj)
    {
        last_selected_mission = obj;
        // Statuses "@0" and "@1" open the detail window; "@2" toggles the speed-up button; "@3"
        // resolves the mission. Any other status does nothing.
        if (BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[7] == "@0" || BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[7] == "@1")//ak je miison dostupna (ale este nie je nikde vybrata)
        {

            open_close_SHOP();
            // Works on a copy of elements_unused, so the world's stock is only simulated here. Two
            // slots needing the same element draw from one shared pool.
            List<int> unused_elements = new List<int>(GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().elements_unused); //cislo je index elementu
            float sum = 0, all_elements = 0;
            // Rebuilt from empty on every opening; it gains one character per element unit,
            // produced by premen_index_na_element.
            last_selected_mission_realy_used_elements = string.Empty;

            GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 1;

            // All four window slots are blanked first, so slots that are empty on the mission card
            // show nothing left over from a previous mission.
            for (int i = 0; i < 4; i++) //VYPNE VISUAL PRVKY V OKNE
            {
                GameObject.Find("mission_window_inside").transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite = null;
                GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text = string.Empty;
            }

            for (int i = 0; i < 4; i++) //ZISKA POUZITELNE ELEMENTY
            {
                //ak je v pozici elementu niecto
                if (obj.transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite != null)
                {
                    float each_sum = 0;
                    int element_index = find_element_index_by_sprite(obj.transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite);
                    // The needed count is parsed from the card's text, so that text must be a
                    // plain integer or int.Parse throws.
                    int element_value_needed = int.Parse(obj.transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text);
                    GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().color = ALL.element_text_colors[element_index];
                    // all_elements totals every unit required and sum every unit covered;
                    // floor(sum / all_elements * 100) is the odds shown. Needing 5 and 3 of two
                    // elements while holding 5 and 1 gives 6 of 8, shown as 75%.
                    all_elements = all_elements + element_value_needed;

                    // A fully covered slot takes its units from the pool, shows the plain count at
                    // the larger scale and copies the card's sprite.
                    if (unused_elements[element_index] >= element_value_needed)//AK JE ELEMENTOV NA HLAVONE DOST
                    {
                        unused_elements[element_index] = unused_elements[element_index] - element_value_needed; //odpocitaj
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").transform.localScale = ALL.newVector3(0.074f, 0.074f, 0.074f);
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text = "" + element_value_needed; //DAJ POTREBN eELEMENT A POCET (NO)
                        sum = sum + element_value_needed;
                        each_sum = each_sum + element_value_needed; //sum technically

                        for (int i2 = 0; i2 < element_value_needed; i2++)
                        {
                            last_selected_mission_realy_used_elements += GameEngine.premen_index_na_element(element_index);
                        }

                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite = obj.transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite; //DAJ POTREBN eELEMENT A POCET (OBRAZOK)
                    }
                    else//NEMAS TIE ELEMENTY A PRIDAJ SI CISLO VLASTNYCH
                    {
                        // A short slot adds only what the pool still holds and empties that
                        // element's pool. It shows "have/need" at the smaller scale, so holding 1
                        // of 3 shows "1/3", and uses the sprite six entries further along
                        // shop_item_elements_list.
                        sum = sum + unused_elements[element_index];
                        each_sum = each_sum + unused_elements[element_index]; //sum technically
                        unused_elements[element_index] = 0;
                        for (int i2 = 0; i2 < each_sum; i2++) //odpocitanie elementov
                        {
                            last_selected_mission_realy_used_elements += GameEngine.premen_index_na_element(element_index);
                        }

                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text = each_sum + "/" + element_value_needed;
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").transform.localScale = ALL.newVector3(0.052f, 0.052f, 0.052f);
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<GameEngine>().shop_item_elements_list[element_index + 6]; //DAJ POTREBN eELEMENT A POCET (OBRAZOK)
                    }
                }

            }

            //VYPNI ITEM SCRIPTY AZ KYM SA MISSION WINDOW NEROZLIZE / ZATVORI
            itemScript.disable_itemScripty = true;

            //NASTAV CASOVY UDAJ MISSION NA OKNE
            GameObject.Find("mission_window_inside").transform.Find("text_expiration_time").GetComponent<TextMesh>().text = obj.transform.Find("item_name").GetComponent<TextMesh>().text.Split('~')[1];
            //NASTAV SANCU ZA USPECH MISIE NA OKNE
            GameObject.Find("mission_window_inside").transform.Find("text_pravdepodobnost").GetComponent<TextMesh>().text = Mathf.Floor(sum / all_elements * 100) + "%";
            //NASTAV OBRAZOK ODMENY NA OKNE
            GameObject.Find("mission_window_inside").transform.Find("text_mission_reward_icon").GetComponent<SpriteRenderer>().sprite = obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite;
            //NASTAV CISLO ODMENY NA OKNE
            GameObject.Find("text_mission_reward_number").GetComponent<TextMesh>().text = obj.transform.Find("item_earn").GetComponent<TextMesh>().text;
            //odfiltruj upgrade
            if (GameObject.Find("text_mission_reward_number").GetComponent<TextMesh>().text.Contains("Upgrade"))
            {
                // Any reward text containing "Upgrade" is replaced by a fixed label, so no number
                // is shown for upgrades.
                GameObject.Find("text_mission_reward_number").GetComponent<TextMesh>().text = "Upgrade  ";
            }

            // Opens the window and its two fades with state 1; TOTAL_CLOSE_DETAIL_OPENED_MISSION
            // sets the same three back to 0.
            GameObject.Find("mission_window_inside").GetComponent<goTo2>().state = 1; //OTVOR OKNO MISSION DETAIL
            GameObject.Find("mission_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 1;
            GameObject.Find("mission_rotating_background").GetComponent<fade_in_out_by_state>().state = 1;

            // Upgrade reward icons are drawn at twice the base 0.88 scale, that is 1.76.
            if (GameObject.Find("mission_window_inside").transform.Find("text_mission_reward_icon").GetComponent<SpriteRenderer>().sprite.name.Contains("Upgrade"))
            {
                GameObject.Find("mission_window_inside").transform.Find("text_mission_reward_icon").transform.localScale = (Vector3.one * 0.88f) * 2;
            }
            else
            {
                GameObject.Find("mission_window_inside").transform.Find("text_mission_reward_icon").transform.localScale = Vector3.one * 0.88f;
            }

            //PREPNUTIE ZELENE AKTIVNE FLAREOV VPRAVE
            if (GameObject.Find("mission_window_inside").transform.Find("text_pravdepodobnost").GetComponent<TextMesh>().text == "0%")
            {
                GameObject.Find("mission_window_inside").transform.Find("FLARE_CANCEL").GetComponent<scale_by_state>().state = 1;
                GameObject.Find("mission_window_inside").transform.Find("FLARE_START").GetComponent<scale_by_state>().state = 0;
            }
            else if (GameObject.Find("mission_window_inside").transform.Find("text_pravdepodobnost").GetComponent<TextMesh>().text == "100%")
            {
                GameObject.Find("mission_window_inside").transform.Find("FLARE_START").GetComponent<scale_by_state>().state = 1;
                GameObject.Find("mission_window_inside").transform.Find("FLARE_CANCEL").GetComponent<scale_by_state>().state = 0;
            }
            else
            {
                GameObject.Find("mission_window_inside").transform.Find("FLARE_CANCEL").GetComponent<scale_by_state>().state = 0;
                GameObject.Find("mission_window_inside").transform.Find("FLARE_START").GetComponent<scale_by_state>().state = 0;
            }
        }
        else if (BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[7] == "@2")
        {//ZIAMA SA DIAMANTMI SPEED UP COST

            // Each tap toggles the speed-up button. Any state other than 1 shows and prices it;
            // state 1 hides it and disables its collider.
            if (obj.transform.Find("button_speed_up").GetComponent<scale_by_state>().state != 1)
            {//APPEAR SPEED UP
                obj.transform.Find("button_speed_up").GetComponent<scale_by_state>().state = 1;
                obj.transform.Find("button_speed_up").GetComponent<BoxCollider>().enabled = true;
                obj.transform.Find("button_speed_up").transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;
                obj.transform.Find("button_speed_up").transform.Find("dia_cena").GetComponent<TextMesh>().text = "44";

                // The price is based on the seconds left: total_time_needed minus whole seconds
                // elapsed since odpocet_plnenia_date, stored in the invariant culture. With
                // 3600 needed and 1000 elapsed, vypocitaj_dia_cenu_za_urychlenie_missie receives
                // 2600.
                obj.transform.Find("button_speed_up").transform.Find("dia_cena").GetComponent<TextMesh>().text = "" + ALL.vypocitaj_dia_cenu_za_urychlenie_missie(obj.transform.GetComponent<AdventureItemScript>().total_time_needed - (int)(ALL.DATETIME_NOW - DateTime.Parse(obj.transform.GetComponent<AdventureItemScript>().odpocet_plnenia_date, System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds);
            }
            else
            {//ZIAMA SPEED UP REPLACE
                obj.transform.Find("button_speed_up").GetComponent<scale_by_state>().state = 0;
                obj.transform.Find("button_speed_up").GetComponent<BoxCollider>().enabled = false;
            }
        }
        else if (BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[7] == "@3")
        {//ZIADA SA PRESTOZE O RETIK (USPECH IBA VYHLADOVO ESTO) 

            //change status na zatvoreneho
            BM_MANAGER.change_mission_status(obj.GetComponent<AdventureItemScript>().mission_index, "4");
          
            open_close_SHOP();

            print(BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index] + " " + BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index][9]);
            // The part of the tenth field before ':' is a percentage, multiplied by 100 to match
            // Random.Range(0, 10000), which yields 0 to 9999. A field starting "60:" gives sanca
            // 6000, so any roll below 6000 wins.
            int sanca = int.Parse(BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[9].Split(':')[0]) * 100;
            int rand_cislo = UnityEngine.Random.Range(0, 10000);

            if (rand_cislo < sanca)
            { //VYHRA CI PREHRA
                ALL.SOUND_MANAGER_LINK.zvuk_missia_win = true;
                // On a win, the second argument is the chance percent plus Range(0, 100 -
                // percent), whose int upper bound is exclusive, so a 60% chance yields 60 to 99.
                // The third argument is the chance percent.
                Camera.main.GetComponent<GameEngine>().mission_rewarding(obj.GetComponent<AdventureItemScript>().mission_index, sanca / 100 + UnityEngine.Random.Range(0, 100 - sanca / 100), sanca / 100);//percenta za vyheru,myslim,percenta sance na vyhru
            }
            else
            {
                Camera.main.GetComponent<GameEngine>().mission_rewarding(obj.GetComponent<AdventureItemScript>().mission_index, -(100 - rand_cislo / 100 - sanca / 100), sanca / 100);//percenta za vyheru,myslim,percenta sance na vyhru
            }
        }
    }

    /// <summary>
    /// Returns the first of the first 12 entries of shop_item_elements_list that equals spr,
    /// compared as Unity objects, or -1 when none match.
    /// </summary>
    public static int find_element_index_by_sprite(Sprite spr)
    {
        for (int i = 0; i < 12; i++)
        {
            if (Camera.main.GetComponent<GameEngine>().shop_item_elements_list[i] == spr)
            {
                return i;
            }
        }
        return -1;
    }


    /// <summary>
    /// Closes both conversion halves and empties currently_buying_bazzar_item, which ends the
    /// current placement. Both TOTAL_BACK_TO_BAZZAR variants go through here.
    /// </summary>
    public void back_to_bazzar()//WBRAS SA "CUROLI" KLIKNI NA MIESTO SNEBUDALI PLANETY VO WORLDU
    {
        GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2>().state = 0;
        currently_buying_bazzar_item = string.Empty;

        GameEngine.vypni_tlacitka_okolo_planety();
    }

    /// <summary>
    /// Turns off every shield, lowers the bottom shop row and clears
    /// GameEngine.last_selected_vyhra, so no earlier selection remains.
    /// </summary>
    public void close_the_defense_menu()
    {
        print("close_the_defense_menu");
        GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_off_all_shields();
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;

        //Vynuluj HR
        GameEngine.last_selected_vyhra = string.Empty;
    }

    /// <summary>
    /// Called by name with a 0.5 s delay from TOTAL_CLOSE_DETAIL_OPENED_MISSION. It undoes the
    /// disable_itemScripty = true set in open_selected_mission once the window has begun to close.
    /// </summary>
    public void mission_window_DELAYED_COLIDER_OFF()
    {
        //DELAYED carform COLIDER OF
        itemScript.disable_itemScripty = false;
    }

    /// <summary>
    /// Wraps the camera's GameEngine.roztoc_koleso in an instance method of this component, which
    /// is the form Invoke by name can call.
    /// </summary>
    public void delayed_roztoc_koleso()
    {
        Camera.main.GetComponent<GameEngine>().roztoc_koleso();
    }

    public void delayed_button_koleso_DOWN()
    {
        GameObject.Find("button_koleso_BFB").GetComponent<goTo2>().state = 1;
    }

    /// <summary>
    /// Sets the solar system button to state 1 without the warp check that SHOW_SOLAR_SYSTEM_BUTTON
    /// makes, and moves the camera to state 3.
    /// </summary>
    public void TOTAL_SHOW_KOLESO_WINDOW()
    {
        GameObject.Find("koleso_bg").GetComponent<fade_in_out_by_state>().state = 1;
        Camera.main.GetComponent<goTo2>().state = 3;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_solar_system").GetComponent<goTo2>().state = 1;
    }

    /// <summary>
    /// Matches animhide_most_GUI, except that the bottom shop row goes to 0 here and the NEBULA
    /// button is left untouched.
    /// </summary>
    public void delayed_open_main()
    {
        Camera.main.GetComponent<goTo2>().state = 0;
        GameObject.Find("KOLESO").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_UP").GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
        GameObject.Find("koleso_bg").GetComponent<fade_in_out_by_state>().state = 0;
    }

    public void animhide_most_GUI()
    {
        Camera.main.GetComponent<goTo2>().state = 0;
        GameObject.Find("KOLESO").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_UP").GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("koleso_bg").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;
    }

    /// <summary>
    /// Reverses animhide_most_GUI for the koleso screen: camera state 3 and KOLESO with its buttons
    /// up, while the give-up, automatic shield and bottom shop panels go down.
    /// </summary>
    public void animshow_most_GUI()
    {
        Camera.main.GetComponent<goTo2>().state = 3;
        GameObject.Find("KOLESO").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_UP").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_koleso_BFB").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_give_up").GetComponent<goTo2>().state = 0;
        GameObject.Find("koleso_bg").GetComponent<fade_in_out_by_state>().state = 1;
        GameObject.Find("button_shield_automaticaly").GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
    }

    /// <summary>
    /// Schedules item scripts to switch back on 0.5 s later, then closes the window and its two
    /// fades and reopens the left shop.
    /// </summary>
    public void TOTAL_CLOSE_DETAIL_OPENED_MISSION()
    {
        Invoke("mission_window_DELAYED_COLIDER_OFF", 0.5f);

        GameObject.Find("mission_window_inside").GetComponent<goTo2>().state = 0;
        GameObject.Find("mission_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("mission_rotating_background").GetComponent<fade_in_out_by_state>().state = 0;

        delayed_open_shop_left();
    }

    /// <summary>
    /// Unlike the TOTAL_BACK_TO_BAZZAR variants, this moves back only the upper conversion half and
    /// leaves the chosen item as it is.
    /// </summary>
    public void TOTAL_CLOSE_CURRENCY_USAGE_ITEM_PLACEMENT()
    {
        GameObject.Find("currency_conversion_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;
        GameObject.Find("CURRENCY_CONVERSION_WINDOW").GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Zeroes the quick-click position and timer in SystemZaznamenaniaKliknutia2, closes both
    /// conversion halves and their fade, clears the chosen item and reopens the right shop. The
    /// _but_not_open_it variant below is identical except for the last call.
    /// </summary>
    public void TOTAL_BACK_TO_BAZZAR()
    {
        SystemZaznamenaniaKliknutia2.click_down_and_up_fast = Vector2.zero;
        SystemZaznamenaniaKliknutia2.click_down_and_up_fast_timer = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        back_to_bazzar();
        delayed_open_shop_right();
    }

    public void TOTAL_BACK_TO_BAZZAR_but_not_open_it()
    {
        SystemZaznamenaniaKliknutia2.click_down_and_up_fast = Vector2.zero;
        SystemZaznamenaniaKliknutia2.click_down_and_up_fast_timer = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        back_to_bazzar();
    }

    /// <summary>
    /// Camera state 4 is the value TOTAL_OPEN_OPTIONS checks to refuse options while this shop is
    /// open. The top-left buttons are hidden through TOTAL_CLOSE_MAIN_LEFT_TOP.
    /// </summary>
    public static void TOTAL_OPEN_PURCHACE_SHOP()
    {
        Camera.main.GetComponent<goTo2>().state = 4;
        GameObject.Find("purchace_shop_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 1;
        GameObject.Find("purchace_shop_stmavene_okraje2").GetComponent<fade_in_out_by_state>().state = 1;
        GameObject.Find("PURCHACE_SHOP_INSIDE").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_return_from_purchace").GetComponent<goTo2>().state = 1;
        GameObject.Find("purchace_shop_stmavene_okraje2").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_options").GetComponent<goTo2>().state = 1;

        TOTAL_CLOSE_MAIN_LEFT_TOP();
    }

    /// <summary>
    /// Besides undoing the opening steps, it also lowers purchase_info_lista and OWNED_SPINS.
    /// TOTAL_OPEN_MAIN then restores camera state 0 and the top buttons.
    /// </summary>
    public static void TOTAL_CLOSE_PURCHACE_SHOP()
    {
        Camera.main.GetComponent<goTo2>().state = 0;
        GameObject.Find("purchace_shop_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("purchace_shop_stmavene_okraje2").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("PURCHACE_SHOP_INSIDE").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_return_from_purchace").GetComponent<goTo2>().state = 0;
        GameObject.Find("purchace_shop_stmavene_okraje2").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
        GameObject.Find("purchase_info_lista").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_options").GetComponent<goTo2>().state = 0;
        GameObject.Find("OWNED_SPINS").GetComponent<goTo2>().state = 0;

        TOTAL_OPEN_MAIN();
    }

    /// <summary>
    /// The button gets state 1 only when the current warp is the player's planet, and 0 otherwise.
    /// </summary>
    public static void SHOW_SOLAR_SYSTEM_BUTTON()
    {
        print("SHOW_SOLAR_SYSTEM_BUTTON");
        if(WARP_MANAGER.current_warp_is_player_planet == true)
        {
        GameObject.Find("button_solar_system").GetComponent<goTo2>().state = 1;
        }else
        {
        GameObject.Find("button_solar_system").GetComponent<goTo2>().state = 0;
        }
    }

    /// <summary>
    /// Reaches tutorial_item_close through ALL.BUTTON_LINK because this method is static and
    /// has no instance of its own.
    /// </summary>
    public static void TOTAL_CLOSE_SHOPS()
    {
        ALL.BUTTON_LINK.tutorial_item_close();
        TOTAL_OPEN_MAIN();
        open_close_SHOP();
    }

    /// <summary>
    /// The CLOSE routine sets the purchase shop button to state 1 and its OPEN counterpart sets it
    /// to 0.
    /// </summary>
    public static void TOTAL_CLOSE_MAIN_RIGHT_TOP()
    {
        GameObject.Find("button_purchace_shop").GetComponent<goTo2>().state = 1;
    }

    public static void TOTAL_OPEN_MAIN_RIGHT_TOP()
    {
        GameObject.Find("button_purchace_shop").GetComponent<goTo2>().state = 0;
    }

    /// <summary>
    /// The quest button uses two state pairs: here 0 becomes 1 and 2 becomes 3, and
    /// TOTAL_OPEN_MAIN_LEFT_TOP maps 1 back to 0 and 3 back to 2. The pair survives a close and
    /// reopen, and any other state is left unchanged.
    /// </summary>
    public static void TOTAL_CLOSE_MAIN_LEFT_TOP()
    {
        GameObject.Find("button_options").GetComponent<goTo2>().state = 1;

        if (GameObject.Find("button_open_quests").GetComponent<goTo2>().state == 0)
        {
            GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 1;
        }
        else if (GameObject.Find("button_open_quests").GetComponent<goTo2>().state == 2)
        {
            GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 3;
        }
    }

    public static void TOTAL_OPEN_MAIN_LEFT_TOP()
    {
        GameObject.Find("button_options").GetComponent<goTo2>().state = 0;

        if (GameObject.Find("button_open_quests").GetComponent<goTo2>().state == 1)
        {
            GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 0;
        }
        else if (GameObject.Find("button_open_quests").GetComponent<goTo2>().state == 3)
        {
            GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 2;
        }
    }

    /// <summary>
    /// Clearing world_chosen_pokladanie ends any placement choice; TOTAL_OPEN_OPTIONS requires it
    /// to be empty. The spaceship window's goTo2, pos_restraint and SPACESHIP_BUILD_MANAGER
    /// components are disabled, not the object itself.
    /// </summary>
    public static void TOTAL_OPEN_MAIN()
    {
        world_chosen_pokladanie = string.Empty;

        Camera.main.GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;

        GameObject.Find("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<goTo2>().enabled = false;
        GameObject.Find("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<pos_restraint>().enabled = false;
        GameObject.Find("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<SPACESHIP_BUILD_MANAGER>().enabled = false;
        GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 0;

        TOTAL_OPEN_MAIN_LEFT_TOP();
        TOTAL_OPEN_MAIN_RIGHT_TOP();
    }

    /// <summary>
    /// Options can open only if the options button sits right of x -0.85, no placement is chosen,
    /// camera state 4 is not set and the koleso is not in use. Otherwise it falls back to
    /// TOTAL_OPEN_MAIN.
    /// </summary>
    public void TOTAL_OPEN_OPTIONS() //OTVORI OPTION MENU
    {
        if (GameObject.Find("button_options").transform.localPosition.x > -0.85f && world_chosen_pokladanie == string.Empty && Camera.main.GetComponent<goTo2>().state != 4 && !koleso_je_pouzivane)
        {
            // The enabled flag of the music button's btn_small_bg renderer serves as the
            // open/closed test. Disabled means this tap opens the menu; enabled sends it to
            // close_options.
            if (GameObject.Find("button_music_mute").transform.Find("btn_small_bg").GetComponent<SpriteRenderer>().enabled == false)
            {
                // delayed_timescale is scheduled by name 0.2 s ahead, while the buttons are set up
                // now.
                Invoke("delayed_timescale", 0.2f);

                setAllButtonsInMainHangarActive("button_close_options", true);
                setAllButtonsInMainHangarActive("button_rate_game_btn", true);
                setAllButtonsInMainHangarActive("OPTIONS_OPENED_BG", true);
                setAllButtonsInMainHangarActive("button_music_mute", true);
                setAllButtonsInMainHangarActive("button_sounds_mute", true);
                setAllButtonsInMainHangarActive("button_music_vibration", true);
                setAllButtonsInMainHangarActive("button_shop_store", true);
                setAllButtonsInMainHangarActive("button_player_stats", true);
                setAllButtonsInMainHangarActive("button_credits", true);
                setAllButtonsInMainHangarActive("button_facebook", true);
                setAllButtonsInMainHangarActive("button_restart_Q", true);

                //HUDBA A ZVUK
                if (PlayerPrefs.GetInt("sounds") == 1) { }
                else
                {
                    // Any sounds value other than 1, including a missing key for which GetInt
                    // returns 0, hides the B2 mark; at 1 the mark is left as it was.
                    GameObject.Find("button_sounds_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false; //vypni X a zrus ho
                }

                // Music and vibration set B2 both ways: music shows it only at 1, vibration hides
                // it at 0 and shows it otherwise.
                if (PlayerPrefs.GetInt("music") == 1)
                {
                    GameObject.Find("button_music_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true; //zapni X a ukaz ho
                }
                else
                {
                    GameObject.Find("button_music_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false; //zapni X a ukaz ho
                }

                //VIBRACIE
                if (PlayerPrefs.GetInt("vibration") == 0)
                {
                    GameObject.Find("button_music_vibration").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false; //vypni X a zrus ho
                }
                else
                {
                    GameObject.Find("button_music_vibration").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true; //zapni X a ukaz ho
                }

                // OPTIONS_OPENED is set only on this opening branch, after every button and mark
                // is in place.
                GameEngine.OPTIONS_OPENED = true;
            }
            else
            {
                close_options();
            }
        }else//KLIKLAS OPTIONS AKO DALEKO DOLAVA JE ITEM BUILT SCREEN ALE NIE JE AKTIVNE ZOBRAZENE!!!
        {
            TOTAL_OPEN_MAIN();
        }
    }

}
