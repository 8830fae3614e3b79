/*
 * Handles a tap on one of the player's plots. It works out the plot's zero-based index from the
 * tapped object's name and reads that plot's comma-separated record from PlayerPrefs. A repeat tap
 * closes everything; a tap on a new plot selects it, opens the info, building or craft panel and
 * zooms in. worldparts_craft_refresh rebuilds the craft panel from the plot's element string and
 * its stored craft end time, and sets the "Collect" label that a later tap checks before
 * collecting a finished craft. off_worlditems_stmavenie undoes a selection and resets the shared
 * selected index to -1; scratch values in ALL (pom_int, pom_int2, pom_string, pom_bool) are shared
 * and overwritten by calls in between.
 */
using UnityEngine;
using System;

public partial class Button : MonoBehaviour
{
    /// <summary>
    /// The second underscore-separated field of obj's name must be a 1-based number, so a name like
    /// "bg_3_placement" selects index 2. The tap is acted on only if the shop is closed, no bazaar
    /// item is being placed, GameEngine.last_selected_vyhra is empty, the main camera's goTo2 state
    /// is 0, and the plot's record exists and does not contain "Asteroid".
    /// </summary>
    public void worldpart_klik(GameObject obj)
    {

        // ALL.pom_int is shared scratch. It holds this index only until worldparts_craft_refresh
        // overwrites it, which is why later lines parse the name again.
        ALL.pom_int = int.Parse(obj.name.Split('_')[1]) - 1;   
        // This runs before the guards below, so WPI_MANAGER is told about the index even when the
        // tap is otherwise ignored.
        WPI_MANAGER.nieco_sa_mohlo_udiat_na_indexe(ALL.pom_int);


        // PlayerPrefs.GetString returns an empty string for a missing key, so a plot with no saved
        // record falls through and nothing happens.
        if (Shop_HideShow.open == false &&

    world_chosen_pokladanie != "poloz bazzar item" &&     GameEngine.last_selected_vyhra == String.Empty
    && Camera.main.GetComponent<goTo2>().state == 0
    && PlayerPrefs.GetString(
    "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
    "_index_" + (int.Parse(obj.name.Split('_')[1]) - 1)

    ) != String.Empty
    &&
    PlayerPrefs.GetString(
    "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
    "_index_" + (int.Parse(obj.name.Split('_')[1]) - 1)

    ).Contains("Asteroid")      == false
    


    )
        {
        
        

            // A second tap on the already selected plot while the countdown text reads "Collect"
            // collects the crafted element at that plot's placement and rebuilds the craft panel.
            // worldparts_craft_refresh sets that text once the craft end time has passed; it uses
            // ALL.pom_int as scratch, so the index is put back for the repeat-tap check below.
            if (index_of_last_clicked_worldpart == ALL.pom_int && GameObject.Find("worldparts_info_txt_odpocet").GetComponent<TextMesh>().text == "Collect")
            {
                complete_collect_crafted_element(GameObject.Find("bg_" + (ALL.pom_int + 1) + "_placement").transform);
                
                worldparts_craft_refresh();
                ALL.pom_int = index_of_last_clicked_worldpart;
            }

            // Any repeat tap on the selected plot goes to off_worlditems_stmavenie. That call
            // either collects pending coins or closes all panels and clears the selection, and
            // shields are switched off in both cases.
            if (index_of_last_clicked_worldpart == ALL.pom_int)
            {
                off_worlditems_stmavenie();
                GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_off_all_shields();
            }
            else
            {

                // A different plot is being selected: record it, hide the craft panel, show
                // SHOPY_SPODNE and hide button_NEBULA before deciding which panel to open.
                GameEngine.vypni_tlacitka_okolo_planety();
                index_of_last_clicked_worldpart = ALL.pom_int;
                GameObject.Find("player_worldparts_info_craft").GetComponent<goTo2>().state = 0;
                GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
                GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;

                // Stops the previous plot's craft countdown; worldparts_craft_refresh turns it
                // back on if this plot has a craft still running.
                WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;

                // If the craft panel was showing, it stays on the craft view for the new plot,
                // unless that plot's marker shows loading_bgs[7]. An open STORED_UPGRADES panel is
                // just refreshed. Only otherwise is the info panel filled.
                if (GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state == 1 && GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite != ALL.WPI_MANAGER_LINK.loading_bgs[7])
                {
                    worldparts_craft_refresh();
                }
                else if (GameObject.Find("STORED_UPGRADES").GetComponent<goTo2>().state == 1)
                {
                    ALL.WORLD_MANAGER_LINK.visual_update_STORED_UPGRADES_INFO();
                }
                else
                {
                    // With the info panel already open, tapping plot 12 closes things and returns
                    // early, skipping the zoom, dimming and panel setup below.
                    if (GameObject.Find("player_worldparts_info").GetComponent<goTo2>().state == 1 && index_of_last_clicked_worldpart == 12)
                    {
                        GameEngine.vypni_tlacitka_okolo_planety();
                        off_worlditems_stmavenie();
                        return;
                    }
                    // Field 0 of the plot's record is shown as its name.
                    GameObject.Find("player_worldparts_info").transform.Find("name").GetComponent<TextMesh>().text = string.Empty +
                        PlayerPrefs.GetString(
                        "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                        "_index_" + index_of_last_clicked_worldpart

                        ).Split(',')[0];



                    GameObject.Find("player_worldparts_info").GetComponent<goTo2>().state = 1; //zapnutie




                    // Each info button has two sprites, B3 and B4, and exactly one is enabled
                    // depending on whether the matching unlock flag is nonzero. GetInt returns 0
                    // for a missing key, so a flag never set shows B4.
                    if (PlayerPrefs.GetInt("worldpart_move_unlocked") != 0)
                    {
                        GameObject.Find("player_worldparts_info").transform.Find("button_move").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("player_worldparts_info").transform.Find("button_move").transform.Find("B4").GetComponent<SpriteRenderer>().enabled = false;
                    }
                    else
                    {
                        GameObject.Find("player_worldparts_info").transform.Find("button_move").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("player_worldparts_info").transform.Find("button_move").transform.Find("B4").GetComponent<SpriteRenderer>().enabled = true;
                    }


                    // The craft and upgrade buttons follow the same B3/B4 rule with their own
                    // unlock flags.
                    if (PlayerPrefs.GetInt("worldpart_craft_unlocked") != 0)
                    {
                        GameObject.Find("player_worldparts_info").transform.Find("button_craft").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("player_worldparts_info").transform.Find("button_craft").transform.Find("B4").GetComponent<SpriteRenderer>().enabled = false;
                    }
                    else
                    {
                        GameObject.Find("player_worldparts_info").transform.Find("button_craft").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("player_worldparts_info").transform.Find("button_craft").transform.Find("B4").GetComponent<SpriteRenderer>().enabled = true;
                    }

                    if (PlayerPrefs.GetInt("worldpart_upgrade_unlocked") != 0)
                    {
                        GameObject.Find("player_worldparts_info").transform.Find("button_upgrade").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("player_worldparts_info").transform.Find("button_upgrade").transform.Find("B4").GetComponent<SpriteRenderer>().enabled = false;
                    }
                    else
                    {
                        GameObject.Find("player_worldparts_info").transform.Find("button_upgrade").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("player_worldparts_info").transform.Find("button_upgrade").transform.Find("B4").GetComponent<SpriteRenderer>().enabled = true;
                    }

                }

                // The marker sprite on bg_N_money_collect, where N is the index plus one, decides
                // what the tap does. loading_bgs[7] opens BUILDING_INFO in place of the other
                // panels, the coin sprite collects money, and the two finish sprites complete a
                // build or an upgrade.
                GameObject.Find("BUILDING_INFO").GetComponent<goTo2>().state = 0;
                if (GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite == ALL.WPI_MANAGER_LINK.loading_bgs[7] && GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("BUILDING_INFO").GetComponent<goTo2>().state = 1;
                    GameObject.Find("player_worldparts_info").GetComponent<goTo2>().state = 0;
                    GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 0;

                }
                else if (GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite == ALL.WPI_MANAGER_LINK.money_collect_sprite)
                {
                    // The coin collect fires only while the marker is visible; a hidden marker
                    // still holding the coin sprite does nothing here.
                    if (GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().enabled)
                        WPI_MANAGER.collect_money_from_worlditem(index_of_last_clicked_worldpart, GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_placement").transform.position);
                }
                else if (GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite == ALL.WPI_MANAGER_LINK.finish_building_sprite)
                {
                    // Both finish calls get the plot's placement position along with its index.
                    WPI_MANAGER.finish_building(index_of_last_clicked_worldpart, GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_placement").transform.position);
                }
                else if (GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite == ALL.WPI_MANAGER_LINK.finish_upgrade_sprite)
                {
                    WPI_MANAGER.finish_upgrading(index_of_last_clicked_worldpart, GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_placement").transform.position);
                } 
                else if (znovuotvor == false && GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().enabled)
                { //nie je single tap na collect, refresh na CRAFT okno                    
                    // This swaps the info panel for the craft panel, because
                    // worldparts_craft_refresh ends by setting player_worldparts_info to state 0.
                    worldparts_craft_refresh();
                }
                



                // Parses the name again because a craft refresh above may have replaced
                // ALL.pom_int with an element count.
                ALL.WORLD_auto_sizer_LINK.zoom_na_item(int.Parse(obj.name.Split('_')[1]) - 1);
                // Plots 0 to 11 clear ignorni_special and switch all shields off; index 12 and
                // above set it and turn the player's shields on.
                if(index_of_last_clicked_worldpart < 12)
                {
                    FindObjectOfType<VsetkoStmavovac>().ignorni_special = false;
                    GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_off_all_shields();
                }
                else
                {
                    FindObjectOfType<VsetkoStmavovac>().ignorni_special = true;
                    GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_player_shields();
                }

                

                // Adds the tapped object to the dimming targets and enables the collider of
                // stmavovacie_tlacitko_off; off_worlditems_stmavenie disables that collider again.
                FindObjectOfType<VsetkoStmavovac>().add_obj_to_target_stmavovanie(obj);              
                GameObject.Find("stmavovacie_tlacitko_off").GetComponent<BoxCollider>().enabled = true;
                // Passes fields 1 and 3 of the record, so the record needs at least four
                // comma-separated fields, otherwise the Split indexing throws.
                GameEngine.player_worldparts_info_show(obj,
                                                                     PlayerPrefs.GetString(
                        "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                        "_index_" + index_of_last_clicked_worldpart

                        ).Split(',')[1],

                      PlayerPrefs.GetString(
                        "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                        "_index_" + index_of_last_clicked_worldpart

                        ).Split(',')[3]

                                                                  );

                // The upgrade panel's name is set from field 0 of the same record, even though
                // that panel is not opened here.
                GameObject.Find("player_worldparts_info_upgrade").transform.Find("name").GetComponent<TextMesh>().text = PlayerPrefs.GetString(
                         "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                         "_index_" + (int.Parse(obj.name.Split('_')[1]) - 1)

                         ).Split(',')[0];






            }
        }


    }


    /// <summary>
    /// Takes one unit off the player's stock per character of elementy.
    /// GameEngine.premen_element_na_index maps each character to an element index, and the count is
    /// stored under "player_ELEMENTS" plus that index. A character that appears three times takes
    /// three units. A count already at zero stays at zero rather than going negative, and an empty
    /// string changes nothing.
    /// </summary>
    public static void odpocitaj_elementy_hraca(string elementy)
    {
        print("odpocitaj_elementy_hraca "+ elementy);
        for (int a = 0; a < elementy.Length; a++)
        {
            ALL.pom_int2 = GameEngine.premen_element_na_index(elementy[a]);

            if (PlayerPrefs.GetInt("player_ELEMENTS" + ALL.pom_int2) > 0)
            {
                // ALL.pom_int2 is shared scratch, reused here for the element index.
                PlayerPrefs.SetInt("player_ELEMENTS" + ALL.pom_int2, PlayerPrefs.GetInt("player_ELEMENTS" + ALL.pom_int2) - 1);
            }
        }

    }

    public void delayed_gold_purchace_shop_fx()
    {
        // The effect appears at button_purchace_shop_item_6's position offset by (1.15, -0.2, -5).
        Instantiate(ALL.GAMEENGINE_LINK.reward_FX2_blue_purchace_reduced, GameObject.Find("button_purchace_shop_item_6").transform.position + ALL.newVector3(1.15f, -0.2f, -5), new Quaternion()); //nascanie slevy FX pri setrenej cene za itemy

    }
    /// <summary>
    /// Rebuilds the craft panel for index_of_last_clicked_worldpart, which must be a valid plot
    /// index when this runs. It clears all six option slots and fills them with the elements the
    /// plot can craft. It then reads the plot's craft end time to show either a running countdown
    /// with a speed-up button or a "Collect" label. It always ends on the craft view, whatever
    /// panel was open before.
    /// </summary>
    public static void worldparts_craft_refresh()
    {
        // Clearing the countdown text first means a "Collect" left over from another plot cannot
        // trigger a collect in worldpart_klik.
        GameObject.Find("worldparts_info_txt_odpocet").GetComponent<TextMesh>().text = string.Empty;
        ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f); //urovni 1
        GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 1; // vsetky ostatne crafted elements utlmene + zelene collect buttony

        // The speed-up button's state and transform are both set from entry 0 of their lists, so
        // it is in its first state at once.
        GameObject.Find("tlacitko_elements_speed_up").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("tlacitko_elements_speed_up").transform.localScale = GameObject.Find("tlacitko_elements_speed_up").GetComponent<scale_by_state>().list_of_scales[0];

        GameObject.Find("tlacitko_elements_speed_up").GetComponent<goTo2>().state = 0;
        GameObject.Find("tlacitko_elements_speed_up").transform.localPosition = GameObject.Find("tlacitko_elements_speed_up").GetComponent<goTo2>().list_of_pos[0];

        GameObject.Find("tlacitko_elements_speed_up_txt").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("tlacitko_elements_speed_up_txt2").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("tlacitko_elements_speed_up").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.tlacitko_elements_speed_up;

        // One character per unit of each element the plot yields, bought upgrades included;
        // character counts give the quantities below.
        ALL.pom_string = BM_MANAGER.get_all_elements_of_item_plus_bought_upgrades(index_of_last_clicked_worldpart);

        for (int a = 1; a <= 6; a++) //odpnutie vsetkych buttonov 
        {
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("txt_time").GetComponent<TextMesh>().text = string.Empty;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("txt_cost").GetComponent<TextMesh>().text = string.Empty;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("txt_cost2").GetComponent<TextMesh>().text = string.Empty;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("element_txt").GetComponent<TextMesh>().text = string.Empty;

            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("element").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("bg").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("button").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("minca").GetComponent<SpriteRenderer>().enabled = false;
            // The overlay colour is reset because a finished craft tints its slot
            // WHITE_ALPHA_ALMOST further down.
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("bg_dark").GetComponent<SpriteRenderer>().color = ALL.BLACK_ALPHA_ALMOST;
        }

        // pom_volba packs the shown elements into consecutive slots, so slot numbers need not
        // match element indices. If only elements 1 and 4 are present, they land in volba_1 and
        // volba_2.
        int pom_volba = 1;
        for (int a = 0; a < 6; a++)
        {
            // Split count minus one is how often the element's character occurs. For example,
            // "xyx" split on 'x' gives three parts, so 2.
            ALL.pom_int = ALL.pom_string.Split(GameEngine.premen_index_na_element(a)).Length - 1;
            if (ALL.pom_int > 0)
            {
                // Time and coin cost scale with the count. A per-unit time of 60 with count 3
                // stores 180 under "volba_" plus the slot, and time_prepocet formats the same
                // product; txt_cost2 copies txt_cost.
                PlayerPrefs.SetInt("volba_" + pom_volba, ALL.element_time_cost[a] * ALL.pom_int);
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("txt_time").GetComponent<TextMesh>().text = string.Empty + ALL.GAMEENGINE_LINK.time_prepocet(ALL.element_time_cost[a] * ALL.pom_int);
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("txt_cost").GetComponent<TextMesh>().text = string.Empty + ALL.element_build_cost[a] * ALL.pom_int;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("txt_cost2").GetComponent<TextMesh>().text = GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("txt_cost").GetComponent<TextMesh>().text;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("element_txt").GetComponent<TextMesh>().text = string.Empty + ALL.pom_int;

                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("element").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("bg").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("element").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.shop_item_elements_list[a];
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("button").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + pom_volba).transform.Find("minca").GetComponent<SpriteRenderer>().enabled = true;

                pom_volba++;
            }
        }


        // An empty end time means no craft is stored for this plot.
        ALL.pom_string = PlayerPrefs.GetString(
            "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
            "_index_" + index_of_last_clicked_worldpart + "_CRAFT_ENDING_DATETIME");


        if (ALL.pom_string != string.Empty)
        {
            // Seconds from the stored end time to now: negative while the craft runs, zero or more
            // once it has ended. With the end 90 s ahead this gives -90. The int cast truncates,
            // so 0.5 s remaining gives 0 and counts as finished.
            ALL.pom_int2 = (int)(ALL.DATETIME_NOW - DateTime.Parse(PlayerPrefs.GetString(
                    "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                   "_index_" + index_of_last_clicked_worldpart + "_CRAFT_ENDING_DATETIME"), System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds;

            // While a craft exists, every visible slot gets its dark overlay.
            for (int a = 1; a <= 6; a++)
            {
                if (GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("bg").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + a).transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = true;

                }
            }
            // Places the countdown text 0.3 right of and 0.18 below the slot numbered CRAFT_INDEX
            // + 1, keeping its own z.
            GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition =
                ALL.newVector3(
                GameObject.Find("volba_" + (1 + PlayerPrefs.GetInt(
                       "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                       "_index_" + index_of_last_clicked_worldpart + "_CRAFT_INDEX"))
                ).transform.localPosition.x + 0.3f
                , GameObject.Find("volba_" + (1 + PlayerPrefs.GetInt(
                        "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                       "_index_" + index_of_last_clicked_worldpart + "_CRAFT_INDEX"))
                ).transform.localPosition.y - 0.18f,
                GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition.z);

            // Still running: start WPI_MANAGER's countdown and show the speed-up button.
            if (ALL.pom_int2 < 0)
            {
                WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu_METODA();
                WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = true;
                GameObject.Find("tlacitko_elements_speed_up").GetComponent<SpriteRenderer>().enabled = true;

            }
            else
            {
                // Finished: that slot's overlay turns WHITE_ALPHA_ALMOST, both countdown texts
                // read "Collect", and the overlay's transform is kept in
                // crafted_elements_button_where_showed_collect.
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + (1 + PlayerPrefs.GetInt(
                   "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                   "_index_" + index_of_last_clicked_worldpart + "_CRAFT_INDEX"))).transform.Find("bg_dark").GetComponent<SpriteRenderer>().color = ALL.WHITE_ALPHA_ALMOST;

                GameObject.Find("worldparts_info_txt_odpocet").GetComponent<TextMesh>().text = "Collect";
                GameObject.Find("worldparts_info_txt_odpocet2").GetComponent<TextMesh>().text = "Collect";
                crafted_elements_button_where_showed_collect = GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + (1 + PlayerPrefs.GetInt(
                  "player_world_" + WORLD_MANAGER.CURRENT_WORLD +
                  "_index_" + index_of_last_clicked_worldpart + "_CRAFT_INDEX"))).transform.Find("bg_dark").transform;
                WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;
                GameObject.Find("tlacitko_elements_speed_up").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("tlacitko_elements_speed_up_txt").GetComponent<TextMesh>().text = string.Empty;

            }
        }
        else
        {
            WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;
            // With no craft, the countdown text is moved aside to x 1000.
            GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition = ALL.newVector3(1000, 0, GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition.z);
        }

        GameObject.Find("player_worldparts_info").GetComponent<goTo2>().state = 0;
        GameObject.Find("player_worldparts_info_craft").GetComponent<goTo2>().state = 1;

    }

    /// <summary>
    /// Undoes a plot selection. If the selected plot's coin marker is visible, it only collects the
    /// coins and leaves everything open. Otherwise, unless the shop is open or a bazaar item is
    /// being placed, it ends the zoom, turns off dimming and the closing collider, hides every plot
    /// panel and clears the selection.
    /// </summary>
    public void off_worlditems_stmavenie()
    {
        // ALL.pom_bool records whether coins were collected, which blocks the close below.
        ALL.pom_bool = true;
        if (GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite == ALL.WPI_MANAGER_LINK.money_collect_sprite && GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().enabled)
        {
            WPI_MANAGER.collect_money_from_worlditem(index_of_last_clicked_worldpart, GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_placement").transform.position);
            ALL.pom_bool = false;
        }

        if (ALL.pom_bool && Shop_HideShow.open == false && world_chosen_pokladanie != "poloz bazzar item")
        { //to že niekde dakde doslo ku kliku na earth ďaleko od planety to zruši vsetko ale nie u bazzaru pokladnaia



            ALL.WORLD_auto_sizer_LINK.end_zoom();






            // Dimming is switched off and its ignored object cleared, so no plot stays
            // highlighted.
            FindObjectOfType<VsetkoStmavovac>().zapni = false; //uz tu bolo vypnute this important
            FindObjectOfType<VsetkoStmavovac>().ignore_object = null;
            GameObject.Find("stmavovacie_tlacitko_off").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("player_worldparts_info").GetComponent<goTo2>().state = 0;
            GameObject.Find("player_worldparts_info_upgrade").GetComponent<goTo2>().state = 0;
            GameObject.Find("player_worldparts_info_craft").GetComponent<goTo2>().state = 0;
            GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 0;
            GameObject.Find("STORED_UPGRADES").GetComponent<goTo2>().state = 0;
            WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;
            // -1 means no plot is selected, so the next tap on any plot, this one included, counts
            // as a new selection in worldpart_klik.
            index_of_last_clicked_worldpart = -1;
            GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
            GameObject.Find("BUILDING_INFO").GetComponent<goTo2>().state = 0; //aby items ostali na  pozicii ale zmizne ich frame
        }


    }
}
