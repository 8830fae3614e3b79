/*
 * Builds the three-slot quest window for the level saved under PLAYER_LEVEL and plays the card
 * animation for items unlocked by a level-up. refresh_quests hides every slot and zeroes the two
 * static counters, then calls zapni_quest_item once per quest shown for that level. Each call
 * counts the quest as shown and, when its target is met, as completed. The counters then decide
 * which separator lines appear and whether Button_level_up1 gets state 1.
 * fx_anim_newly_unlocked_items schedules one item_fx_spawner call per new bazaar entry; these
 * calls share the anim_id_index cursor, and Button_level_up2 is enabled afterwards. All UI is
 * reached through scene object names.
 */
using UnityEngine;
using System;


public class QUEST_MANAGER : MonoBehaviour {

    /// <summary>
    /// Position of the next entry in BM_MANAGER.new_leveluped_bazzar_itemlist that item_fx_spawner
    /// turns into a card. It is reset to 0 before each animation and advanced by one per card, so
    /// the nth delayed call builds card n.
    /// </summary>
    private int anim_id_index;
    /// <summary>
    /// Prefab cloned once per card. It must have children named name, item_in, item_out, bg_in and
    /// bg_out, each carrying the component that item_fx_spawner sets.
    /// </summary>
    public GameObject item_in_next_level;


    /// <summary>
    /// Quests counted as completed in the current refresh. It is raised only inside
    /// zapni_quest_item when progress reaches the target, and compared with the shown count at the
    /// end of refresh_quests.
    /// </summary>
    public static int pocet_aktualne_splnenych_questov;
    /// <summary>
    /// Quests shown in the current refresh, one per zapni_quest_item call. It drives the separator
    /// lines and the level-up button check.
    /// </summary>
    public static int pocet_aktualne_zadanych_questov;

    // Use this for initialization
    void Start()
    {
    }


    /// <summary>
    /// Redraws the quest window from saved progress. The steps must stay in this order: clear the
    /// slots and counters, fill the slots for the level, then use the counters for the separators
    /// and the button. The button is set to state 0 first, so it only ends at state 1 when every
    /// shown quest is complete.
    /// </summary>
    public static void refresh_quests()
    {
        //VŠETKÉ ELEMENTY DEFAULT VYPÍNAM
        vypni_quest_item(1);
        vypni_quest_item(2);
        vypni_quest_item(3);
        GameObject.Find("Button_level_up1").GetComponent<goTo2>().state = 0; //BUTTON defaultne vypnuty
        // The counters are static and zapni_quest_item only increments them, so they are zeroed on
        // every refresh; without this, a second refresh would add to the counts of the first.
        pocet_aktualne_zadanych_questov = 0;
        pocet_aktualne_splnenych_questov = 0;


        // Each level case shows up to three quests. Levels 8 and 9, and any unlisted value, show
        // none, so both counters stay 0, are equal, and the button below still gets state 1.
        switch (PlayerPrefs.GetInt("PLAYER_LEVEL"))
        {
            case 0:
                // The level is 0 here, so this reads the Wheel_Rolled_0 count, which is the
                // progress of quest 1.
                ALL.pom_int = PlayerPrefs.GetInt("Wheel_Rolled_" + PlayerPrefs.GetInt("PLAYER_LEVEL"));
                //vypočítam počet asteroidov
                int aspocet = 0;
                // Counts slots 0 to 5 of the current world whose saved string contains Asteroid.
                // Every other slot, empty ones included, counts as built. Example: two such slots
                // give pom_int2 = 6 - 2 = 4, shown as 4/6.
                for (int i = 0; i < 6; i++){
                    if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid"))
                        aspocet++;
                }
                ALL.pom_int2 = 6 - aspocet;
                ALL.pom_int3 = PlayerPrefs.GetInt("player_ELEMENTS" + 0);
                // Quest 1 is always shown at level 0. With 12 rolls the slot reads 10/10 and
                // counts as completed.
                zapni_quest_item(1, "Wheel of Fortune", "Successfull Rolls", ALL.pom_int,
                                 10);
                //QUEST1 JE SPLNENA:zobrazí sa QUEST2
                if (ALL.pom_int >= 10)               
                {
                    // The completion flag is written on every refresh while the target holds, not
                    // only the first time.
                    PlayerPrefs.SetInt("tutorial_1_quest_completed", 1);
                    zapni_quest_item(2, "Build Planet Core", "Inner parts Completed", ALL.pom_int2, 6);
                }
                else{
                    vypni_quest_item(2);
                }

                //QUEST2 JE SPLNENA:zobrazí sa QUEST3
                if (ALL.pom_int2 >= 6)
                {
                    PlayerPrefs.SetInt("tutorial_2_quest_completed", 1);
                    zapni_quest_item(3, "Craft Life Elements", "3 Green Elements", ALL.pom_int3, 5);
                }
                else{
                    vypni_quest_item(3);
                }

                //QUEST3 JE SPLNENA:zobrazí sa BUTTON_LEVEL_UP
                if (ALL.pom_int3 >= 5)
                {
                    PlayerPrefs.SetInt("tutorial_3_quest_completed", 1);
                }

                break;
            case 1:

                ALL.pom_int = 0;
                // Counts slots 6 to 11 that hold a non-empty string without Asteroid. Unlike level
                // 0, empty slots do not count. Example: four such slots give 4/6.
                for (int i = 6; i < 12; i++)
                {
                    if (!PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid") && PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) != String.Empty)
                        ALL.pom_int++;
                }
                // Level 1 shows all three quests at once, with no chaining. Quest 2 reads the
                // player_ELEMENTS1 counter.
                ALL.pom_int2 = PlayerPrefs.GetInt("player_ELEMENTS" + 1);
                ALL.pom_int3 = 0;
                zapni_quest_item(1, "Build Planet Surfaces", "Outer parts Completed", ALL.pom_int,
                                 6);
                zapni_quest_item(2, "Craft Dune Elements", "3 Dune Elements", ALL.pom_int2, 10);
                zapni_quest_item(3, "Mission Victories", "Win Five Missions", ALL.pom_int3, 5);
                break;
            case 2:
                ALL.pom_int = 0;
                // Level 2 counts all twelve slots with the same non-empty, no-Asteroid rule as
                // level 1, against a target of 12.
                for (int i = 0; i < 12; i++)
                {
                    if (!PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid") && PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) != String.Empty)
                        ALL.pom_int++;
                }
                ALL.pom_int2 = 0;
                ALL.pom_int3 = PlayerPrefs.GetInt("player_ELEMENTS" + 2);
                zapni_quest_item(1, "Colonize Planet", "World parts Completed", ALL.pom_int,
                                 12);
                zapni_quest_item(2, "Defend Your Planet", "Shields Deployed", ALL.pom_int2, 5);
                zapni_quest_item(3, "Heat Isolation", "Craft Ice Elements", ALL.pom_int3, 10);
                break;
            case 3:
                ALL.pom_int = 0;
                ALL.pom_int2 = 0;
                ALL.pom_int3 = 0;
                zapni_quest_item(1, "Atmospheric Generator", "Cores Magma Missions", ALL.pom_int,
                                 5);
                zapni_quest_item(2, "Attack Other Planets", "Attacks Completed", ALL.pom_int2, 5);
                // Quest 3 compares GameEngine.SCORE with 10000. A score of 12500 shows 10000/10000
                // and completes the quest.
                zapni_quest_item(3, "Piles of Gold", "Collect Money", GameEngine.SCORE, 10000);
                break;
            case 4:
                ALL.pom_int = 0;
                ALL.pom_int2 = 0;
                ALL.pom_int3 = 0;
                zapni_quest_item(1, "Robber Other Planets", "Goods Stealed", ALL.pom_int, 5);
                zapni_quest_item(2, "New Technology", "Elements of Research", ALL.pom_int2, 10);
                zapni_quest_item(3, "Space Travel", "Starship Completed", ALL.pom_int3, 5);

                break;
            case 5:
                ALL.pom_int = 0;
                ALL.pom_int2 = 0;
                ALL.pom_int3 = 0;
                zapni_quest_item(1, "Build Mystic Energy", "Goods Stealed", ALL.pom_int, 5);
                zapni_quest_item(2, "Warp Highway", "Secured Pathways", ALL.pom_int2, 2);
                zapni_quest_item(3, "First Space Colony", "Asteroid Base", ALL.pom_int3, 3);
                break;

            case 6:
                ALL.pom_int = 0;
                ALL.pom_int2 = 0;
                ALL.pom_int3 = 0;
                zapni_quest_item(1, "Colony in Danger", "Secure Base", ALL.pom_int, 6);
                zapni_quest_item(2, "Secure new Path", "Secured Pathways", ALL.pom_int2, 2);
                zapni_quest_item(3, "Second Space Base", "Gather Ice-Water", ALL.pom_int3, 3);
                break;
            case 7:
                ALL.pom_int = 0;
                ALL.pom_int2 = 0;
                zapni_quest_item(1, "??? Heavy Fire Survived", "Secured Pathways", ALL.pom_int, 2);
                zapni_quest_item(2, "??? Resources Consumption", "Craft Elements", ALL.pom_int2, 2);
                break;
            case 8:
                break;
            case 9:
                break;
        }


        //-------------------------------------------------------------------------------------------
        // ODDELOVACIE PRUHY POVYPINAM VŠETKY A ZAPNEM HO LEN AK JE ODDELOVACI MEDZI ITEMSAMI EG. 1.ITEM <- -> 2.ITEM
        GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_12").transform.Find("line_1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_12").transform.Find("line_2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_23").transform.Find("line_1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_23").transform.Find("line_2").GetComponent<SpriteRenderer>().enabled = false;

        // Separator oddelovac_12 lights when at least two quests are shown, and oddelovac_23 when
        // three are. All four lines are switched off first, so a refresh with fewer quests hides
        // lines lit by an earlier one.
        if (pocet_aktualne_zadanych_questov >= 2)
        {
            GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_12").transform.Find("line_1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_12").transform.Find("line_2").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (pocet_aktualne_zadanych_questov >= 3)
        {
            GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_23").transform.Find("line_1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("QUEST_WINDOW").transform.Find("oddelovac_23").transform.Find("line_2").GetComponent<SpriteRenderer>().enabled = true;
        }


        // ZOBRAZÍ SA BUTTON_LEVEL_UP LEN AK, SÚ  SPLNENÉ VŠETKY QUEST1, 2, 3 !!!!
        if (pocet_aktualne_zadanych_questov == pocet_aktualne_splnenych_questov)
        {
            // Reached only when every shown quest is complete. For example, level 0 with quest 1
            // done and quest 2 open gives 2 shown and 1 completed, so the state stays 0.
            GameObject.Find("Button_level_up1").GetComponent<goTo2>().state = 1; //zapnuty

        }
    }


    /// <summary>
    /// Clears one slot: both icons are disabled and all six text meshes are emptied. Slots are
    /// looked up by the name quest_item_ plus index under QUEST_WINDOW; an index with no such child
    /// makes the chained calls throw.
    /// </summary>
    public static void vypni_quest_item(int index)
    {
        // index je index na ktory quest item sa zobrazuju data lava strana - 1/2/3
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_1").GetComponent<TextMesh>().text = String.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2").GetComponent<TextMesh>().text = String.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_3").GetComponent<TextMesh>().text = String.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4").GetComponent<TextMesh>().text = String.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_1").GetComponent<TextMesh>().text = String.Empty;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_2").GetComponent<TextMesh>().text = String.Empty;
    }


    /// <summary>
    /// Shows slot index with _description1 on description_1 and description_2, _description2 on
    /// description_3 and description_4, and progress _progress1 out of target _progress2. Each call
    /// adds one to the shown counter and, when the target is met, one to the completed counter, so
    /// it must be called once per shown quest per refresh.
    /// </summary>
    public static void zapni_quest_item(int index, String _description1, String _description2, int _progress1, int _progress2)
    {
        pocet_aktualne_zadanych_questov++;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_1").GetComponent<TextMesh>().text = _description1;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2").GetComponent<TextMesh>().text = _description1;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_3").GetComponent<TextMesh>().text = _description2;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4").GetComponent<TextMesh>().text = _description2;



        // Font sizes are set after the text because resize1 and resize2 size by the length of the
        // string just written. The first text uses the 20-character rule and the second the
        // 16-character rule.
        resize1(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_1"));
        resize1(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2"));
        resize2(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_3"));
        resize2(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4"));
        // Progress is clamped to the target, so 14 successes against 10 show 10/10.
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_1").GetComponent<TextMesh>().text = Mathf.Min(_progress1, _progress2) + "/" + _progress2;
        GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_2").GetComponent<TextMesh>().text = Mathf.Min(_progress1, _progress2) + "/" + _progress2;


        // True exactly when _progress1 is at least _progress2. A completed quest dims its texts to
        // alpha 0.13 and its icon to 0.2, and shows icon2 at full alpha. An open quest shows
        // everything at 1 and hides icon2 with alpha 0, since the icon2 renderer stays enabled in
        // both cases. Both branches set every alpha, so a reused slot does not keep its earlier
        // look.
        if (Mathf.Min(_progress1, _progress2) == _progress2)
        {
            pocet_aktualne_splnenych_questov++;
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_1"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_3"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_1"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_2"), 0.13f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon"), 0.2f);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon2"), 1);
        }
        else
        {
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_1"), 1);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_2"), 1);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_3"), 1);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("description_4"), 1);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_1"), 1);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("progress_text_2"), 1);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon"), 1);
            set_alpha(GameObject.Find("QUEST_WINDOW").transform.Find("quest_item_" + index).transform.Find("icon2"), 0);
        }
    }



    /// <summary>
    /// Changes only the alpha of the colour on o. It takes the SpriteRenderer when o has one and
    /// the TextMesh otherwise, and o must carry one of them or the TextMesh access throws. The
    /// colour is a struct copied into the shared ALL.pom_color, so it has to be written back to the
    /// same component to take effect.
    /// </summary>
    public static void set_alpha(Transform o, float alpha)
    {
        if (o.GetComponent<SpriteRenderer>() == null)
            ALL.pom_color = o.GetComponent<TextMesh>().color;
        else
            ALL.pom_color = o.GetComponent<SpriteRenderer>().color;

        ALL.pom_color.a = alpha;
        if (o.GetComponent<SpriteRenderer>() != null)
            o.GetComponent<SpriteRenderer>().color = ALL.pom_color;
        else
            o.GetComponent<TextMesh>().color = ALL.pom_color;
    }




    /// <summary>
    /// Shrinks the font of a text longer than 20 characters by 6 per extra character. The
    /// 21-character Build Planet Surfaces gives 150 - 1 * 6 = 144, and any text up to 20 characters
    /// keeps 150. The length passes through the shared ALL.pom_int5.
    /// </summary>
    public static void resize1(Transform o){

        ALL.pom_int5 = o.GetComponent<TextMesh>().text.Length;
        o.GetComponent<TextMesh>().fontSize = 150 - Mathf.Max(0, ALL.pom_int5 - 20) * 6; // 20 znakov je dokázané 150, od 21 znaku sa znižuje o 6
    }

    /// <summary>
    /// Same rule with a 16-character threshold: the 21-character Outer parts Completed gives 150 -
    /// 5 * 6 = 120.
    /// </summary>
    public static void resize2(Transform o){
      
        ALL.pom_int5 = o.GetComponent<TextMesh>().text.Length;
        o.GetComponent<TextMesh>().fontSize = 150 - Mathf.Max(0, ALL.pom_int5 - 16) * 6; // 16 znakov je dokázané 150, od 17 znaku sa znižuje o 6
    }



    /// <summary>
    /// Starts the level-up card animation. Tagged cards from an earlier run are destroyed first,
    /// and BM_MANAGER.new_items_after_levelup runs before the item list is read. Button_level_up2
    /// goes to state 0 and back to its first listed position, and the cursor restarts at 0.
    /// </summary>
    public void fx_anim_newly_unlocked_items()
    {
        foreach (GameObject elem in GameObject.FindGameObjectsWithTag("unlocked_itemy_in_new_level"))
        {
            Destroy(elem);
        }
        BM_MANAGER.new_items_after_levelup();
        print("fx_anim_newly_unlocked_items");
        GameObject.Find("Button_level_up2").GetComponent<goTo2>().state = 0; //BUTTON 2 >  DEFAULT VYPNUTÝ
        GameObject.Find("Button_level_up2").transform.localPosition = GameObject.Find("Button_level_up2").GetComponent<goTo2>().list_of_pos[0];
        
        anim_id_index = 0;
        //hodim fx s delayom a spawnem
        for (int i = 0; i < BM_MANAGER.new_leveluped_bazzar_itemlist.Count; i++)
        {
            // Card i is built 0.5 + (i + 1) * 0.15 s later: 0.65 s, 0.8 s, 0.95 s and so on. The
            // list count is read now, but each call reads its own entry later. Invoke calls by
            // method name, so the string must match item_fx_spawner.
            Invoke("item_fx_spawner", 0.5f + (1 + i) * 0.15f);
        }
        //zapnem tlacidlo dole BUTTON CONTINUE
        Invoke("show_continue_button", 2f);
    
    }

    //  vytvorí sa KARTA
    public void item_fx_spawner() { //anim create new unlocked ITEMS IN BAZZAR:START NEW LEVEL
        
        // Each call builds the card at anim_id_index. The entry is a comma-separated string: field
        // 0 is the name, field 2 is compared with in and passed on, and field 4 is parsed as an
        // int. An entry therefore needs at least five fields and a numeric fifth field.
        print("item_fx_spawner" + anim_id_index);
        ALL.pom_obj = (GameObject)Instantiate(item_in_next_level);
        // The card is parented under LEVELUP_WINDOW/okno, so the local position below is relative
        // to that window.
        ALL.pom_obj.transform.parent = GameObject.Find("LEVELUP_WINDOW").transform.Find("okno").transform;
        // Lays cards out in rows of three, using integer division for the row. Index 4 gives x =
        // -0.9 + 1 * 1.5 = 0.6 and y = 0.4 - 1 * 1.85 = -1.45.
        ALL.pom_obj.transform.localPosition = ALL.newVector3(-0.9f + (anim_id_index % 3) * 1.5f,
                                                             0.4f - (anim_id_index / 3) * 1.85f,
                                                             -0.2f);
        // VYPLNIM INFO PRISLUŠNÉ ITEM KARTU
        ALL.pom_obj.transform.Find("name").GetComponent<TextMesh>().text = BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[0];
        // When field 2 equals in, the sprite goes on item_in and bg_in shows. Any other value uses
        // item_out and bg_out, and the unused sprite is cleared.
        if (BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[2] == "in"){
            ALL.pom_obj.transform.Find("item_in").GetComponent<SpriteRenderer>().sprite        =  ALL.WORLD_MANAGER_LINK
                                                                                                    .get_graphic_by_index(BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[2],
                                                                                                                            int.Parse(BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[4]));
            ALL.pom_obj.transform.Find("item_out").GetComponent<SpriteRenderer>().sprite       =  null;
            ALL.pom_obj.transform.Find("bg_in").GetComponent<SpriteRenderer>().enabled         =  true;
            ALL.pom_obj.transform.Find("bg_out").GetComponent<SpriteRenderer>().enabled           =  false;
   

        }else{
            ALL.pom_obj.transform.Find("item_in").GetComponent<SpriteRenderer>().sprite        =  null;

            ALL.pom_obj.transform.Find("item_out").GetComponent<SpriteRenderer>().sprite       =  ALL.WORLD_MANAGER_LINK.get_graphic_by_index(BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[2],
                                                                                                                                                  int.Parse(BM_MANAGER.new_leveluped_bazzar_itemlist[anim_id_index].Split(',')[4]));
            ALL.pom_obj.transform.Find("bg_in").GetComponent<SpriteRenderer>().enabled          =  false;
            ALL.pom_obj.transform.Find("bg_out").GetComponent<SpriteRenderer>().enabled        =  true;

        }



        // The cursor is advanced last, so a throw above leaves it on the same entry for the next
        // call.
        anim_id_index++;
    }

    /// <summary>
    /// Run by Invoke 2 s after the animation starts, whatever the number of cards; the name string
    /// passed to Invoke must match this method.
    /// </summary>
    public void show_continue_button()
    {
        GameObject.Find("Button_level_up2").GetComponent<goTo2>().state = 1; //BUTTON 2 >ZAPNUTY
    }
}
