/*
 * Runs the space game's main scene. Start loads the saved score and diamonds into the static SCORE
 * fields and their texts, and Update turns key presses into actions: AI attacks, the player's
 * attack or steal, and stepping back through open windows. The static STEP_BACK closes the topmost
 * open window in a fixed priority order; with nothing open, it runs a two-press exit confirmation.
 * Spells, micro-events and the attack flow chain their later stages through Invoke by method name
 * after fixed delays. Most game state lives in PlayerPrefs keys that other managers read, and
 * static fields such as OPTIONS_OPENED and prebiehajuci_event are shared with them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;



public partial class GameEngine : MonoBehaviour {

    //---------------------------------skore
    public static int SCORE;
    public static int SCORE_DIAMONDS;
    /// <summary>
    /// Seeded with the loaded values in Start, so they start equal to SCORE and SCORE_DIAMONDS.
    /// </summary>
    int SCORE_old, SCORE_DIAMONDS_old;
    public TextMesh link_SCORE, link_SCORE_DIAMONDS;
    int current_spins_old;

    //---------------------------------stav hry
    public static bool OPTIONS_OPENED;
    public static bool ignore_UpAndFade_pocet;
    /// <summary>
    /// Holds the prize waiting for a side: "attack", "steal" or "defense" from the keys and
    /// buttons, or a mission reward token passed on by mission_rewarding.
    /// </summary>
    public static string last_selected_vyhra = "";
    public static string prebiehajuci_event = "";
    public bool prebiehajuci_event_started;
    public bool end_event;
    /// <summary>
    /// Above zero while the exit confirmation is showing; STEP_BACK sets it to 175 on the first
    /// press and to 1 on a second press while it is still running.
    /// </summary>
    public int exit_countdown;
    public bool vibration;
    public bool tick_vibration;
    public static bool tick_strong_vibration;
    /// <summary>
    /// Added to by VYTVOR_KLUD_NACHVYLKU and VYTVOR_POLOVICNY_KLUD_NACHVYLKU; JE_KLUD reports true
    /// only once it is at or below zero.
    /// </summary>
    public static float GLOBAL_KLUD_TIMER;
    /// <summary>
    /// The step those methods add: 150 for the full call, 75 for the half call.
    /// </summary>
    public static float GLOBAL_KLUD_TIMER_ROZOSTUP = 150;
    public int shop_camera_timeout;
    public int shop_camera_timeout_max = 100;
    public int attack_phase;
    public string WINDOW_BG;
    int frequentnost;

    //---------------------------------tlacitka okolo planety
    public static string posledne_umiestnenie_chooseov = "";
    public string last_used_kriterium = "";
    Vector3 world_pos_old;
    float z;
    public Sprite sr_choose_attack_0, sr_choose_attack_1, sr_choose_defense_0, sr_choose_defense_1;
    public Sprite sr_choose_steal_0, sr_choose_steal_1, sr_choose_default_0, sr_choose_default_1;

    //---------------------------------spelly
    public int ORANGE_spell_pointer, BLUE_spell_pointer, WHITE_BLUE_spell_pointer;
    public float ballrain_timer, ballrain_timer_max = 500;
    public float goldball_timer;
    public float white_blue_spell_timer, white_blue_spell_timer_max = 250;
    public GameObject FX_GREEN, FX_WHITE_BLUE, FX_WHITE, FX_BLUE, FX_ORANGE;

    //---------------------------------prefaby a fx
    public GameObject coin_fx_prefab, dia_fx_prefab, gold_asteroids_prefab, dia_asteroids_prefab;
    public GameObject FX_level_up, FX_lightning_obj_ref, KOLESO_obj, microevent_bee, microevent_bee_queen;
    public GameObject reward_FX, reward_FX_red, reward_FX_optimized, reward_FX2_blue, reward_FX2_blue_purchace_reduced;
    public GameObject reward_FX2_green, reward_FX2_orange, reward_FX2_purple;
    public GameObject[] WORLD_eventy;
    public GameObject clickFX;
    GameObject cfx, obj;
    public bool special_slow_number;
    public Color c_gold = new Color(1f, 0.84f, 0f);
    public Sprite[] disconnected_list;

    //---------------------------------shopy
    public static List<string> current_shoplist = new List<string>();
    List<GameObject> pooling_objekty_bazzaru = new List<GameObject>();
    List<GameObject> pooling_objekty_misii = new List<GameObject>();
    public GameObject bazzar_item, shop_item;
    float vyska, vyska_itemov_shopu;
    List<string> pom_stringlist, pom_stringlist2, missions_WAITING;
    string pom_string2;
    int pom_cislo;
    /// <summary>
    /// The six element letters in order, so each letter's position (0 to 5) is its element index in
    /// the sprite lists and PlayerPrefs keys.
    /// </summary>
    public char[] elementy_znaky = { 'N', 'D', 'I', 'F', 'T', 'S' };
    public Sprite bazzar_empty_item, purchace_bazzar_item_with_dia1, purchace_bazzar_item_with_dia2, tlacitko_elements_speed_up;
    public Sprite[] shop_item_elements_list, shop_item_bg_list, shop_item_reward_icon, upgrade_icon_list, WORLD_bazzar_pozadia;

    /// <summary>
    /// Forwards to ALL.newVector3 so that the spawn code here can build vectors briefly.
    /// </summary>
    Vector3 newVector3(float x, float y, float z) { return ALL.newVector3(x, y, z); }

    /// <summary>
    /// The space game's start: a new player gets the new game's save, then the save's score, spins,
    /// world and phase are put on the scene.
    /// </summary>
    void Start () {
        // A save with no stored start date counts as a new player, so the date is stored first and
        // the new-game defaults are written before anything is read back.
        if (PlayerPrefs.GetString("Player start play datetime") == "")
        {
            PlayerPrefs.SetString("Player start play datetime", ALL.DATETIME_NOW.ToString());
            SAVE_MANAGER.new_game_setup();
        }
        // The _old copies start equal to the live values, so the first comparison against them
        // sees no change.
        SCORE = SCORE_old = PlayerPrefs.GetInt("SCORE");
        SCORE_DIAMONDS = SCORE_DIAMONDS_old = PlayerPrefs.GetInt("SCORE_DIAMONDS");
        // Score is shown with thousands separators; diamonds are shown as a plain number.
        link_SCORE.text = pridaj_ciarky(SCORE);
        link_SCORE_DIAMONDS.text = "" + SCORE_DIAMONDS;
        ALL.BM_MANAGER_LINK.reload_current_spins();
        ALL.WORLD_MANAGER_LINK.refresh_current_world_visual();
        BM_MANAGER.refreshni_fazu_hry_VISUAL();
    }


    void Update () {


        // W picks two new AI planets and gives the WORLD a random planet look.
        if (Input.GetKeyDown(KeyCode.W))
        {
            All_AI_players();
            set_world_visual_by_AI_player();
        }


        // Keypad 1 to 3 each add one to the upgrade counter at index 0, 1 or 2.
        if (Input.GetKeyDown(KeyCode.Keypad1))
        {
            PlayerPrefs.SetInt("player_UPGRADES_" + 0, 1 + PlayerPrefs.GetInt("player_UPGRADES_" + 0));
        }
        if (Input.GetKeyDown(KeyCode.Keypad2))
        {
            PlayerPrefs.SetInt("player_UPGRADES_" + 1, 1 + PlayerPrefs.GetInt("player_UPGRADES_" + 1));
        }
        if (Input.GetKeyDown(KeyCode.Keypad3))
        {
            PlayerPrefs.SetInt("player_UPGRADES_" + 2, 1 + PlayerPrefs.GetInt("player_UPGRADES_" + 2));
        }




        // Keypad 4 to 9 each add one element of index 0 to 5, then refresh the crafted-elements
        // panel so that the new count shows at once.
        if (Input.GetKeyDown(KeyCode.Keypad4))
        {
            PlayerPrefs.SetInt("player_ELEMENTS" + 0, 1 + PlayerPrefs.GetInt("player_ELEMENTS" + 0));
            ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS",1.12f);
        }
        if (Input.GetKeyDown(KeyCode.Keypad5))
        {
           
            PlayerPrefs.SetInt("player_ELEMENTS" + 1, 1 + PlayerPrefs.GetInt("player_ELEMENTS" + 1));
            ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);
        }

        if (Input.GetKeyDown(KeyCode.Keypad6))
        {
            PlayerPrefs.SetInt("player_ELEMENTS" + 2, 1 + PlayerPrefs.GetInt("player_ELEMENTS" + 2));
            ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);
        }
        if (Input.GetKeyDown(KeyCode.Keypad7))
        {
            PlayerPrefs.SetInt("player_ELEMENTS" + 3, 1 + PlayerPrefs.GetInt("player_ELEMENTS" + 3));
            ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);
        }
        if (Input.GetKeyDown(KeyCode.Keypad8))
        {
            PlayerPrefs.SetInt("player_ELEMENTS" + 4, 1 + PlayerPrefs.GetInt("player_ELEMENTS" + 4));
            ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);
        }
        if (Input.GetKeyDown(KeyCode.Keypad9))
        {
            PlayerPrefs.SetInt("player_ELEMENTS" + 5, 1 + PlayerPrefs.GetInt("player_ELEMENTS" + 5));
            ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);
        }

        
        
        
        // E launches an AI attack of three shots on the player's planet.
        if (Input.GetKeyDown(KeyCode.E))
        {
            AI_ATTACK(3);



        }
        
        // R and T set the prize to attack or steal, close both top menus, and start the attack
        // flow; R and T differ only in the prize they set.
        if (Input.GetKeyDown(KeyCode.R))
        {
            last_selected_vyhra = "attack";
            Button.TOTAL_CLOSE_MAIN_LEFT_TOP();
            Button.TOTAL_CLOSE_MAIN_RIGHT_TOP();
            PLAYER_HAS_ATTACK();
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            last_selected_vyhra = "steal";
            Button.TOTAL_CLOSE_MAIN_LEFT_TOP();
            Button.TOTAL_CLOSE_MAIN_RIGHT_TOP();
            PLAYER_HAS_ATTACK();


        }

        if (Input.GetKeyDown(KeyCode.G))
        {
            
        }



        // The exit path runs only through STEP_BACK(true), so Menu or A opens options instead of
        // exiting while the camera is in state 0 or 3.
        if (Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.A)) {

            // Camera states 0 and 3 open options after stepping back without exit, or close them
            // when open. In any other state the key behaves like Escape and may start the exit
            // confirmation.
            if (Camera.main.GetComponent<goTo2>().state == 0 || Camera.main.GetComponent<goTo2>().state == 3) {
                // Closing whatever is open first, with the exit branch off, keeps this press from
                // raising the exit confirmation on its way to options.
                if (!OPTIONS_OPENED) STEP_BACK(false);

                FindObjectOfType<Button>().TOTAL_OPEN_OPTIONS();
            }
            else
            {
                STEP_BACK(true);
            }


            
        }

        // Escape and Q are the plain back keys, and on a screen with nothing open they can start
        // or confirm the exit.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Q))
        {

            STEP_BACK(true);



        }


    }





    /// <summary>
    /// Only the first matching case in the chain acts on each call, checked from top to bottom. An
    /// open tutorial or a reward object in the scene makes the call do nothing. Every named object
    /// looked up by GameObject.Find must exist, or the GetComponent call on the result throws.
    /// </summary>
    public static void STEP_BACK(bool include_game_exit = false)
    {
        
        if (FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial != null)
        {

        }
        else
        {



            // Shops come first, so a shop open over other windows is closed before anything behind
            // it.
            if (Shop_HideShow.open == true)
            {
                Button.TOTAL_CLOSE_SHOPS();
            }
            else
            {
                // Camera state 4 is the purchase shop view here; TOTAL_CLOSE_PURCHACE_SHOP leaves
                // it.
                if (Camera.main.GetComponent<goTo2>().state == 4)
                {
                    Button.TOTAL_CLOSE_PURCHACE_SHOP();
                }
                else
                {
                    if (GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state == 1)
                    {
                        FindObjectOfType<Button>().TOTAL_CLOSE_CURRENCY_USAGE_ITEM_PLACEMENT();
                    }
                    else
                    {
                        // While a bazaar item is being placed on the world, back returns to the
                        // bazaar rather than closing it.
                        if (Button.world_chosen_pokladanie == "poloz bazzar item")
                        {
                            FindObjectOfType<Button>().TOTAL_BACK_TO_BAZZAR();
                        }
                        else
                        {
                            if (GameObject.Find("mission_window_inside").GetComponent<goTo2>().state == 1)
                            {
                                FindObjectOfType<Button>().TOTAL_CLOSE_DETAIL_OPENED_MISSION();
                            }
                            else
                            {
                                // Any of the three world-part panels being open counts; all of
                                // them are closed together by hiding the planet buttons and
                                // removing the darkening.
                                if (GameObject.Find("player_worldparts_info").GetComponent<goTo2>().state == 1 ||
                                    GameObject.Find("player_worldparts_info_craft").GetComponent<goTo2>().state == 1 ||
                                    GameObject.Find("player_worldparts_info_upgrade").GetComponent<goTo2>().state == 1)
                                {
                                    vypni_tlacitka_okolo_planety();

                                    ALL.BUTTON_LINK.off_worlditems_stmavenie();
                                }
                                else
                                {

                                    if (GameObject.FindGameObjectWithTag("reward claiming obj on scene") != null)
                                    {

                                    }
                                    else
                                    {
                                        if (OPTIONS_OPENED == true)
                                        {
                                            Button.close_options();
                                        }
                                        else
                                        {
                                            



                                            // The exit confirmation is reached only with nothing
                                            // else open and only when the caller allows it.
                                            if (include_game_exit == true)
                                            {
                                                // A second press while the countdown still runs
                                                // shortens it to 1 instead of restarting it at 175.
                                                if (ALL.GAMEENGINE_LINK.exit_countdown > 0)
                                                {
                                                    ALL.GAMEENGINE_LINK.exit_countdown = 1;
                                                }
                                                else
                                                {
                                                    ALL.GAMEENGINE_LINK.exit_countdown = 175;  // nasledne sa hra zavrie po dalsom STEP_BACK
                                                    // Colliders and button scripts of the confirmation
                                                    // are switched on before it is shown, so that it can
                                                    // take taps as soon as it appears.
                                                    Button.setAllCollidersActive("exit_confirmation", true);
                                                    Button.setAllButtonScriptsActive("exit_confirmation", true);


                                                    GameObject.Find("bg_exit_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 1;
                                                    GameObject.Find("exit_dolne_okno").GetComponent<goTo2>().state = 1;

                                               
                                                }
                                            }


                                        }
                                    }


                                    
                                }
                            }
                        }
                    }












                }




            }
        
        }



    }








    /// <summary>
    /// Both the rain event and the FX are started only when the spell has charge. The FX is
    /// switched on 0.1 s after the cast and all spell FX is switched off at 1.2 s.
    /// </summary>
    public void start_orange_spell()
    {

        // Each spell fires only once its pointer reaches 48; casting it spends the charge (the pointer back to 0).
        if (ORANGE_spell_pointer >= 48)
        {
            ORANGE_spell_pointer = 0;
            ballrain_timer = ballrain_timer_max;

            // Range(0, 100) gives 0 to 99, so 66 of the 100 values choose a ball rain and 34
            // choose a food rain.
            if (UnityEngine.Random.Range(0, 100) < 66)
            {
                create_microEVENT("ball_rain");
            }
            else
            {
                create_microEVENT("food_rain");
            }


            Camera.main.GetComponent<GameEngine>().FX_TEXT_ADV_VPREDU("(RAIN SPELL)", GameObject.Find("WORLD").transform.position);
            Invoke("Enable_FX_ORANGE", 0.1f);
            Invoke("Disable_ALL_FX", 1.2f);

        }

    }

    /// <summary>
    /// The blue spell only sets goldball_timer to 1; it spawns nothing itself, and its FX runs from
    /// 0.1 s to 1.0 s.
    /// </summary>
    public void start_blue_spell()
    {
        if (BLUE_spell_pointer >= 48)
        {
            BLUE_spell_pointer = 0;
            goldball_timer = 1.0f;

            Camera.main.GetComponent<GameEngine>().FX_TEXT_ADV_VPREDU("(DIAMOND SPELL)", GameObject.Find("WORLD").transform.position);
            Invoke("Enable_FX_BLUE", 0.1f);
            Invoke("Disable_ALL_FX", 1.0f);

        }

    }




    /// <summary>
    /// The big auto-click taps every tappable object once at cast time through the big_kick event;
    /// its FX is off again at 1.4 s.
    /// </summary>
    public void start_white_blue_spell()
    {
        if (WHITE_BLUE_spell_pointer >= 48)
        {
            WHITE_BLUE_spell_pointer = 0;
            white_blue_spell_timer = white_blue_spell_timer_max;

            create_microEVENT("big_kick");


            Camera.main.GetComponent<GameEngine>().FX_TEXT_ADV_VPREDU("(BIG AUTO CLICK SPELL)", GameObject.Find("WORLD").transform.position);
            Invoke("Enable_FX_WHITE_BLUE", 0.1f);
            Invoke("Disable_ALL_FX", 1.4f);

        }

    }





    public void start_white_spell()
    {

    }

    public void start_white_red_spell()
    {

    }









    /// <summary>
    /// Each Enable_ or Disable_FX method switches emission on every ParticleSystem on its FX object
    /// and on that object's active children. Particles already emitted play out after emission is
    /// switched off.
    /// </summary>
    public void Enable_FX_GREEN()
    {
        foreach (ParticleSystem ps in FX_GREEN.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = true;
        }
    }

    public void Disable_FX_GREEN()
    {
        foreach (ParticleSystem ps in FX_GREEN.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = false;
        }
    }

    public void Enable_FX_WHITE_BLUE()
    {
        foreach (ParticleSystem ps in FX_WHITE_BLUE.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = true;
        }
    }

    public void Disable_FX_WHITE_BLUE()
    {
        foreach (ParticleSystem ps in FX_WHITE_BLUE.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = false;
        }
    }


    public void Enable_FX_WHITE()
    {
        foreach (ParticleSystem ps in FX_WHITE.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = true;
        }
    }

    public void Disable_FX_WHITE()
    {
        foreach (ParticleSystem ps in FX_WHITE.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = false;
        }
    }

    public void Enable_FX_BLUE()
    {
        foreach (ParticleSystem ps in FX_BLUE.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = true;
        }
    }

    public void Disable_FX_BLUE()
    {
        foreach (ParticleSystem ps in FX_BLUE.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = false;
        }
    }

    public void Enable_FX_ORANGE()
    {
        foreach (ParticleSystem ps in FX_ORANGE.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = true;
        }
    }

    public void Disable_FX_ORANGE()
    {
        foreach (ParticleSystem ps in FX_ORANGE.GetComponentsInChildren<ParticleSystem>())
        {
            ps.enableEmission = false;
        }
    }







    /// <summary>
    /// Calls stack: two calls in a row add 300 to the timer.
    /// </summary>
    public static void VYTVOR_KLUD_NACHVYLKU()
    {
        GLOBAL_KLUD_TIMER += GLOBAL_KLUD_TIMER_ROZOSTUP;
    }

    /// <summary>
    /// Only tops up a short timer: at 30 it goes to 105, but at 80 it stays 80. A full period is
    /// never reached through this call.
    /// </summary>
    public static void VYTVOR_POLOVICNY_KLUD_NACHVYLKU()
    {
        if (GLOBAL_KLUD_TIMER < GLOBAL_KLUD_TIMER_ROZOSTUP / 2.0f)
        {
            GLOBAL_KLUD_TIMER += GLOBAL_KLUD_TIMER_ROZOSTUP / 2.0f;
        }
        

    }

    /// <summary>
    /// Reads true once the timer is at or below zero; any positive remainder counts as not yet.
    /// </summary>
    public static bool JE_KLUD()
    {
        if (GLOBAL_KLUD_TIMER > 0.0f)
        {
            return false;
        }

        return true;
    }





    /// <summary>
    /// Reports whether no window is up: options, the shop, or one of six named windows whose
    /// SpriteRenderer is enabled. Each of those objects must exist in the scene, or the lookup
    /// throws.
    /// </summary>
    public static bool NIEJE_NIC_OTVORENE()
    {
        if (GameEngine.OPTIONS_OPENED)
        {
            return false;
        }

        if (Shop_HideShow.open)
        {
            return false;
        }

        if (GameObject.Find("RATE_GAME").GetComponent<SpriteRenderer>().enabled)
        {
            return false;
        }

        if (GameObject.Find("mission_bg").GetComponent<SpriteRenderer>().enabled)
        {
            return false;
        }

        if (GameObject.Find("OFFLINE_RETURNING_REWARD").GetComponent<SpriteRenderer>().enabled)
        {
            return false;
        }

        if (GameObject.Find("OFFLINE_PRODUCTION_REWARD").GetComponent<SpriteRenderer>().enabled)
        {
            return false;
        }

        if (GameObject.Find("WINDOW_START_AGAIN_BG").GetComponent<SpriteRenderer>().enabled)
        {
            return false;
        }

        if (GameObject.Find("WINDOW_WATCH_ADV_voluntarily_bg").GetComponent<SpriteRenderer>().enabled)
        {
            return false;
        }

        return true;
    }





    /// <summary>
    /// Spawns bees around the WORLD while honey remains. frequentnost is only assigned for one, two
    /// or three honey, so any other count keeps the last value set.
    /// </summary>
    public void FU_honey_check()
    {




        if (BallClickButton.honey_count > 0)
        {

            if (BallClickButton.honey_count == 3)
            {
                frequentnost = 3;
            }
            if (BallClickButton.honey_count == 2)
            {
                frequentnost = 3;
            }
            if (BallClickButton.honey_count == 1)
            {
                frequentnost = 5000;
            }


            // Fires only when ALL.timer divides evenly by 20 * frequentnost: every 60 with two or
            // three honey left, and every 100000 with one.
            if (ALL.timer % (20 * frequentnost) == 0.0f)
            {
                // Integer Range excludes its top, so 1 to 4 bees come per wave.
                int randomizer = UnityEngine.Random.Range(1, 5);

                for (int i = 0; i < randomizer; i++)
                {

                    // 88 of the 100 rolls give a worker bee and the other 12 a queen.
                    if (UnityEngine.Random.Range(0, 100) < 88)
                    {
                        obj = Instantiate(microevent_bee);
                    }
                    else
                    {
                        obj = Instantiate(microevent_bee_queen);
                    }

                    float uhol = UnityEngine.Random.Range(0.0f, 360.0f);

                    // Range(200, 300) / 20 gives offsets of 10 to 14.95; x and y draw separately,
                    // so bees land in a ring band rather than on one circle. z falls from -14.4 to
                    // -16.4.
                    obj.transform.position = GameObject.Find("WORLD").transform.position + newVector3(Mathf.Sin(uhol) * UnityEngine.Random.Range(200, 300) / 20.0f, Mathf.Cos(uhol) * UnityEngine.Random.Range(200, 300) / 20.0f, -14.4f - UnityEngine.Random.Range(0.0f, 2.0f));
                }
            }

        }



    }



    /// <summary>
    /// Bursts 25 coin effects at pos, on z -80 in front of the scene, each carrying 100 money for
    /// its TWEENER.
    /// </summary>
    public void gold_asteroid(Vector3 pos)
    {


        for (int i = 0; i < 25; i++)
        {
            obj = (GameObject)Instantiate(coin_fx_prefab, ALL.newVector3(pos.x, pos.y, -80.0f), default(Quaternion));
            obj.GetComponent<TWEENER>().money_increase = 100;
        }
    }


    /// <summary>
    /// As gold_asteroid, but with 25 diamond effects that carry one diamond each.
    /// </summary>
    public void dia_asteroid(Vector3 pos)
    {


        for (int i = 0; i < 25; i++)
        {
            obj = (GameObject)Instantiate(dia_fx_prefab, ALL.newVector3(pos.x, pos.y, -80.0f), default(Quaternion));
            obj.GetComponent<TWEENER>().dia_increase = 1;
        }
    }





    /// <summary>
    /// Rebuilds the save as a preset stage of play. Everything in PlayerPrefs is deleted first, so
    /// no earlier progress survives, and the scene at build index 1 is loaded at the end to start
    /// from the new save.
    /// </summary>
    public void hack_player_level_load(int index)
    {


        PlayerPrefs.DeleteAll();

        // The 12 part slots of the current world are blanked before new-game setup, so only the
        // preset fills them.
        for (int i = 0; i < 12; i++)
        {
            PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, "");
        }

        PlayerPrefs.SetString("Player start play datetime", ALL.DATETIME_NOW.ToString());

        SAVE_MANAGER.new_game_setup();



        // Presets 2 and up fill the first slots with bazaar items from get_bazzar_item(1). Some
        // presets add asteroids or the fixed outer record on slots 6 to 11, set the score and
        // diamonds, and unlock everything up to the phase they set. An index outside 1 to 8 leaves
        // only the new-game defaults.
        switch (index)
        {
            case 1:
                PlayerPrefs.SetInt("Faza hry", 1);
                PlayerPrefs.SetInt("PLAYER_LEVEL", 0);

                break;

            case 2:
               
                for (int i = 0; i < 3; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, Camera.main.GetComponent<BM_MANAGER>().get_bazzar_item(1));
                }
                // Preset 2 fills three slots with items and puts asteroids on slots 3, 4 and 5.
                BM_MANAGER.set_asteroid_on_index(3);
                BM_MANAGER.set_asteroid_on_index(4);
                BM_MANAGER.set_asteroid_on_index(5);
            

                PlayerPrefs.SetInt("Faza hry", 2);
                PlayerPrefs.SetInt("PLAYER_LEVEL", 0);

                ALL.TUTORIAL_MANAGER_LINK.odomkni_vsetko_az_po(PlayerPrefs.GetInt("Faza hry"));

                break;

            case 3:
              
                for (int i = 0; i < 6; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, Camera.main.GetComponent<BM_MANAGER>().get_bazzar_item(1));
                }

                PlayerPrefs.SetInt("Faza hry", 3);
                PlayerPrefs.SetInt("PLAYER_LEVEL", 0);

                ALL.TUTORIAL_MANAGER_LINK.odomkni_vsetko_az_po(PlayerPrefs.GetInt("Faza hry"));

                SCORE = 10000;
                PlayerPrefs.SetInt("SCORE", 500000);

                break;

            case 4:
               
                for (int i = 0; i < 6; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, Camera.main.GetComponent<BM_MANAGER>().get_bazzar_item(1));
                }

                // Preset 4 fills slot 6 alone with the fixed record; presets 5, 7 and 8 fill all
                // of slots 6 to 11 with it.
                PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + 6, "Grander,ND,out,,1,1500");
              

                PlayerPrefs.SetInt("SCORE", 500000);
                PlayerPrefs.SetInt("Faza hry", 4);
                PlayerPrefs.SetInt("PLAYER_LEVEL", 0);

                ALL.TUTORIAL_MANAGER_LINK.odomkni_vsetko_az_po(PlayerPrefs.GetInt("Faza hry"));

                break;

            case 5:
             
                for (int i = 0; i < 6; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, Camera.main.GetComponent<BM_MANAGER>().get_bazzar_item(1));
                }

                for (int i = 6; i < 12; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, "Grander,ND,out,,1,1500");
                }

                PlayerPrefs.SetInt("SCORE", 1000000);
                PlayerPrefs.SetInt("SCORE_DIAMONDS", 5000);

                PlayerPrefs.SetInt("Faza hry", 5);
                PlayerPrefs.SetInt("PLAYER_LEVEL", 0);

                ALL.TUTORIAL_MANAGER_LINK.odomkni_vsetko_az_po(PlayerPrefs.GetInt("Faza hry"));

                break;

            case 6:
             
                for (int i = 0; i < 6; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, Camera.main.GetComponent<BM_MANAGER>().get_bazzar_item(1));
                }

                PlayerPrefs.SetInt("SCORE", 1000000);
                PlayerPrefs.SetInt("SCORE_DIAMONDS", 5000);

                PlayerPrefs.SetInt("Faza hry", 6);
                PlayerPrefs.SetInt("PLAYER_LEVEL", 0);

                
                // Preset 6 adds five of element 0 on top of what new-game setup gave.
                PlayerPrefs.SetInt("player_ELEMENTS" + 0, 5 + PlayerPrefs.GetInt("player_ELEMENTS" + 0));
                ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);


                ALL.TUTORIAL_MANAGER_LINK.odomkni_vsetko_az_po(PlayerPrefs.GetInt("Faza hry"));

                break;

            case 7:
              

                for (int i = 0; i < 6; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, Camera.main.GetComponent<BM_MANAGER>().get_bazzar_item(1));
                }

                for (int i = 6; i < 12; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, "Grander,ND,out,,1,1500");
                }

                PlayerPrefs.SetInt("SCORE", 1000000);
                PlayerPrefs.SetInt("SCORE_DIAMONDS", 5000);

                PlayerPrefs.SetInt("Faza hry", 7);
                PlayerPrefs.SetInt("PLAYER_LEVEL", 0);

                ALL.TUTORIAL_MANAGER_LINK.odomkni_vsetko_az_po(PlayerPrefs.GetInt("Faza hry"));

                break;

            case 8:

                for (int i = 0; i < 6; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, Camera.main.GetComponent<BM_MANAGER>().get_bazzar_item(1));
                }

                for (int i = 6; i < 12; i++)
                {
                    PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, "Grander,ND,out,,1,1500");
                }

                PlayerPrefs.SetInt("SCORE", 1000000);
                PlayerPrefs.SetInt("SCORE_DIAMONDS", 5000);

                PlayerPrefs.SetInt("Faza hry", 8);
                PlayerPrefs.SetInt("PLAYER_LEVEL", 0);

                ALL.TUTORIAL_MANAGER_LINK.odomkni_vsetko_az_po(PlayerPrefs.GetInt("Faza hry"));

                break;
        }
        
        // Written after every preset, so that each rebuilt save skips the welcome and has a player
        // name.
        PlayerPrefs.SetInt("first welcome", 10);
        PlayerPrefs.SetString("PLAYER_NAME", "Porthos");

        ALL.BM_MANAGER_LINK.refreshni_fazu_hry();

        RELOAD_SCENE(false);

     

    }



    /// <summary>
    /// Developer key handlers that change the save or spawn effects directly.
    /// </summary>
    public void FU_keyboard_keys()
    {




        // J sends ten coin effects worth 2 each; the tenth also carries money_dorovnanie_na_sto.
        if (Input.GetKeyDown(KeyCode.J))
        {
            for (int i = 0; i < 10; i++)
            {
                obj = (GameObject)Instantiate(coin_fx_prefab, ALL.newVector3(0.0f, -3.8f, -80.0f), default(Quaternion));
                obj.GetComponent<TWEENER>().money_increase = 2;

                if (i == 9)
                {
                    obj.GetComponent<TWEENER>().money_dorovnanie_na_sto = true;
                }
            }
        }





        if (Input.GetKeyDown(KeyCode.K))
        {
            // The wheel-roll count is keyed by the current PLAYER_LEVEL, so K adds 10 rolls to
            // that level's count only, then reloads the spin display.
            PlayerPrefs.SetInt("Wheel_Rolled_" + PlayerPrefs.GetInt("PLAYER_LEVEL"), PlayerPrefs.GetInt("Wheel_Rolled_" + PlayerPrefs.GetInt("PLAYER_LEVEL")) + 10);
            ALL.BM_MANAGER_LINK.reload_current_spins();
        }








        if (Input.GetKeyDown(KeyCode.F))
        {
          
            // F puts all three honeycombs (left, top, right) up at once.
            create_microEVENT("honey_X");
            create_microEVENT("honey_Y");
            create_microEVENT("honey_Z");


        }




        // F1 to F7 use GetKey, so they act on every frame the key is held, not only on the press.
        if (Input.GetKey(KeyCode.F1))
        {
         
            hack_player_level_load(1);

        }




        if (Input.GetKey(KeyCode.F2))
        {
           
            hack_player_level_load(2);
        }



        if (Input.GetKey(KeyCode.F3))
        {
           
            hack_player_level_load(3);

        }



        if (Input.GetKey(KeyCode.F4))
        {
          
            hack_player_level_load(4);

        }


        if (Input.GetKey(KeyCode.F5))
        {

            hack_player_level_load(5);

        }



        if (Input.GetKey(KeyCode.F6))
        {

            hack_player_level_load(6);

        }






        if (Input.GetKey(KeyCode.F7))
        {

            hack_player_level_load(7);

        }



        // F8 builds a full save: six bazaar items, six fixed outer parts, 9,000,000 coins, 9900
        // diamonds and phase 10. It loads scene 0 and then writes the unlock and tutorial flags
        // below.
        if (Input.GetKeyDown(KeyCode.F8))
        {
            PlayerPrefs.DeleteAll();

            for (int i = 0; i < 6; i++)
            {
                PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, Camera.main.GetComponent<BM_MANAGER>().get_bazzar_item(1));
            }


            for (int i = 6; i < 12; i++)
            {
                PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i, "Grander,ND,out,,1,1500");
            }

            PlayerPrefs.SetInt("SCORE", 9000000);
            PlayerPrefs.SetInt("SCORE_DIAMONDS", 9900);

            PlayerPrefs.SetString("Player start play datetime", ALL.DATETIME_NOW.ToString());

            PlayerPrefs.SetInt("Faza hry", 10);

            RELOAD_SCENE(true);



            PlayerPrefs.SetString("PLAYER_NAME", "full");

            PlayerPrefs.SetString("nebula_way_unlocked_0", "");
            PlayerPrefs.SetString("nebula_way_unlocked_11", "");
            PlayerPrefs.SetString("nebula_way_unlocked_12", "");
            PlayerPrefs.SetString("nebula_way_unlocked_21", "");
            PlayerPrefs.SetString("nebula_way_unlocked_22", "");
            PlayerPrefs.SetString("nebula_way_unlocked_23", "");
            PlayerPrefs.SetString("nebula_way_unlocked_31", "");
            PlayerPrefs.SetString("nebula_way_unlocked_32", "");
            PlayerPrefs.SetString("nebula_way_unlocked_41", "");
            PlayerPrefs.SetString("nebula_way_unlocked_42", "");
            PlayerPrefs.SetString("nebula_way_unlocked_51", "");
            PlayerPrefs.SetString("nebula_way_unlocked_52", "");
            PlayerPrefs.SetString("nebula_way_unlocked_53", "");




            PlayerPrefs.SetInt("worldpart_upgrade_unlocked", 1);
            PlayerPrefs.SetInt("worldpart_craft_unlocked", 1);
            PlayerPrefs.SetInt("worldpart_move_unlocked", 1);
            PlayerPrefs.SetInt("worldpart_klik_unlocked", 1);

            PlayerPrefs.SetInt("button_purchace_shop_unlocked", 1);
            PlayerPrefs.SetInt("button_spaceship_unlocked", 1);

            PlayerPrefs.SetInt("button_nebula_travel_unlocked", 1);
            PlayerPrefs.SetInt("button_solar_system_unlocked", 1);

            PlayerPrefs.SetInt("button_quests_unlocked", 1);
            PlayerPrefs.SetInt("button_bazzar_unlocked", 1);
            PlayerPrefs.SetInt("button_missions_unlocked", 1);
            PlayerPrefs.SetInt("button_koleso_unlocked", 1);



            PlayerPrefs.SetInt("tutorial_1_quest_completed", 1);

            PlayerPrefs.SetInt("TUTORIAL_money_info_lista", 10);
            PlayerPrefs.SetInt("TUTORIAL_quests2_unlocked", 10);
            PlayerPrefs.SetInt("TUTORIAL_bazzar_otvorenie", 10);
            PlayerPrefs.SetInt("TUTORIAL_quests_info", 10);
            PlayerPrefs.SetInt("Wheel_Rolled_0", 10);

            PlayerPrefs.SetInt("button_quests_unlocked", 1);
            PlayerPrefs.SetInt("button_bazzar_unlocked", 1);
            PlayerPrefs.SetInt("button_koleso_unlocked", 1);
        }


        if (Input.GetKeyDown(KeyCode.B))
        {
        


           
            all_event_destroy();
        }








        if (Input.GetKeyDown(KeyCode.N))
        {

            NIEJE_NIC_OTVORENE();

        }







        if (Input.GetKeyUp(KeyCode.I))
        {
            if (goldball_timer > 5.0f)
            {
                goldball_timer -= 200.0f;
            }
        }

        if (Input.GetKeyUp(KeyCode.O))
        {
            if (ballrain_timer > 5.0f)
            {
                ballrain_timer -= 200.0f;
            }
        }







    }


    /// <summary>
    /// Replaces the waiting-missions list with a new empty one rather than clearing the old list.
    /// </summary>
    public void delete_missions()
    {

        missions_WAITING = new List<string>();


    }



    /// <summary>
    /// Switches off all five spell effects whatever was lit, which is why every spell invokes this
    /// after its own Enable_ call.
    /// </summary>
    public void Disable_ALL_FX()
    {
        Disable_FX_GREEN();
        Disable_FX_WHITE_BLUE();
        Disable_FX_WHITE();
        Disable_FX_BLUE();
        Disable_FX_ORANGE();
    }

    //---------------------------------eventy a spelly: objekty na tukanie (BallClickButton)
    public GameObject microBONUS_oblak, microBONUS_oblak_big, microBONUS_rainbow, microevent_honey, microevent_nature, microevent_ball;

    /// <summary>
    /// A tappable event object of prefab p named meno (the name the player taps), tagged with its event, at
    /// pos around the WORLD.
    /// </summary>
    BallClickButton vytvor_event_objekt(GameObject p, string meno, string tag, Vector3 pos, int health, int timeToLive)
    {
        // The prefab must carry a BallClickButton, because the health and time-to-live are written
        // to it and it is returned so the caller can set the object's kind flag.
        obj = (GameObject)Instantiate(p, GameObject.Find("WORLD").transform.position + pos, new Quaternion());
        obj.name = meno;
        obj.tag = tag;
        obj.GetComponent<BallClickButton>().health = health;
        obj.GetComponent<BallClickButton>().timeToLive = timeToLive;
        return obj.GetComponent<BallClickButton>();
    }

    /// <summary>
    /// A random angle from 0 to about 2π radians on a circle of radius 4.5 at z -20; angle 0 gives
    /// (0, 4.5, -20), straight above the WORLD.
    /// </summary>
    Vector3 nahodne_okolo_sveta()
    {
        float uhol = UnityEngine.Random.Range(0.0f, 6.28f);
        return newVector3(Mathf.Sin(uhol) * 4.5f, Mathf.Cos(uhol) * 4.5f, -20);
    }

    /// <summary>
    /// A small cloud takes one tap and a big one three; both live for 3000.
    /// </summary>
    public void create_microBONUS_OBLAKY()
    {
        vytvor_event_objekt(microBONUS_oblak, "oblak", "event0", nahodne_okolo_sveta(), 1, 3000).oblak = true;
    }

    public void create_microBONUS_OBLAKY_BIG()
    {
        vytvor_event_objekt(microBONUS_oblak_big, "oblak_big", "event0", nahodne_okolo_sveta(), 3, 3000).oblak_big = true;
    }

    /// <summary>
    /// The rainbow comes once the clouds are gone; tapped away it ends the rainbow event. Left alone it fades
    /// after 10 s and the next one comes.
    /// </summary>
    public void create_microBONUS_RAINBOW()
    {
        // Placed at a fixed point 3 above the WORLD with a time-to-live of 500; should_end_event
        // marks that tapping it ends the running event.
        BallClickButton b = vytvor_event_objekt(microBONUS_rainbow, "rainbow", "event0", newVector3(0, 3, -20), 1, 500);
        b.rainbow = true;
        b.should_end_event = true;
    }

    /// <summary>
    /// "honey_X/Y/Z": a honeycomb on the left, top or right (the bees come while honey is left);
    /// "oblaky24_harder": 24 clouds, the first now and the others one by one, every fourth a big one;
    /// "nature_all": a nature object over each of the six sides; "ball_rain"/"food_rain": a ball falls;
    /// "gold_ball": a ball that pays a diamond; "big_kick": one tap on every tappable object.
    /// </summary>
    public void create_microEVENT(string kind)
    {
        // The seventh character picks the spot: X, Y and Z give i = 0, 1 and 2, placed at (-3, 2),
        // (0, 4) and (3, 2). The kind needs at least seven characters; a letter other than X, Y or
        // Z gives i = -1 and the spot (-6, 0). A comb takes ten taps.
        if (kind.StartsWith("honey_"))
        {
            int i = "XYZ".IndexOf(kind[6]);
            vytvor_event_objekt(microevent_honey, kind, "event1", newVector3((i - 1) * 3, 4 - Mathf.Abs(i - 1) * 2, -20), 10, 100000).honey = true;
        }
        else if (kind == "oblaky24_harder")
        {
            create_microBONUS_OBLAKY();
            // Clouds 1 to 23 follow 0.4 s apart, so the last one comes at 9.2 s. Those with i % 4
            // == 3 (3, 7, 11, 15, 19 and 23) are big, six in all.
            for (int i = 1; i < 24; i++)
            {
                Invoke(i % 4 == 3 ? "create_microBONUS_OBLAKY_BIG" : "create_microBONUS_OBLAKY", i * 0.4f);
            }
        }
        else if (kind == "nature_all")
        {
            for (int i = 0; i < 6; i++)
            {
                // 1.047 radians is about 60 degrees, so six objects named nature_1 to nature_6 are
                // placed round a circle of radius 3.5, starting straight above the WORLD; each
                // takes two taps.
                vytvor_event_objekt(microevent_nature, "nature_" + (i + 1), "event2", newVector3(Mathf.Sin(i * 1.047f) * 3.5f, Mathf.Cos(i * 1.047f) * 3.5f, -20), 2, 100000).nature = true;
            }
        }
        else if (kind.EndsWith("_rain") || kind == "gold_ball")
        {
            // Any kind ending in _rain drops an ordinary ball named "ball" from height 6 at a
            // random x between -4 and 4; only gold_ball sets the diamond flag. A kind that matches
            // no branch creates nothing.
            vytvor_event_objekt(microevent_ball, kind == "gold_ball" ? "gold_ball" : "ball", "Untagged", newVector3(UnityEngine.Random.Range(-4f, 4f), 6, -20), 1, 250).diamond = kind == "gold_ball";
        }
        else if (kind == "big_kick")
        {
            // Taps every active BallClickButton once, including any spawned by an earlier step;
            // inactive ones are not found.
            foreach (BallClickButton b in FindObjectsOfType<BallClickButton>())
            {
                b.klik();
            }
        }
    }

    /// <summary>
    /// Developer key B: every event object goes at once, its spawns and the running event with it.
    /// </summary>
    public void all_event_destroy()
    {
        // Pending cloud Invokes are cancelled before anything is destroyed, so no cloud from
        // oblaky24_harder appears after the clear.
        CancelInvoke("create_microBONUS_OBLAKY");
        CancelInvoke("create_microBONUS_OBLAKY_BIG");
        foreach (BallClickButton b in FindObjectsOfType<BallClickButton>())
        {
            // DestroyImmediate removes the objects at once, so nothing later in this frame can see
            // them.
            DestroyImmediate(b.gameObject);
        }
        // The counters are reset by hand, because they are not brought back to zero when the
        // objects are removed here.
        BallClickButton.oblak_count = 0;
        BallClickButton.rainbow_count = 0;
        BallClickButton.honey_count = 0;
        BallClickButton.nature_count = 0;
        prebiehajuci_event = "";
        prebiehajuci_event_started = false;
        end_event = false;
    }

    //---------------------------------AI hraci
    public static string[] AI_hraci = { "Zorgon", "Nebulia", "Kryxar", "Vespera", "Orionis", "Talvaris", "Quasaro", "Lumina" };

    /// <summary>
    /// The AI players take their turn: two of them are the planets offered to attack or rob, left and right.
    /// </summary>
    public void All_AI_players()
    {
        // right = (l + r) % 8 with r from 1 to 7 can never equal l; for example l = 6 and r = 5
        // give index 3.
        int l = UnityEngine.Random.Range(0, AI_hraci.Length);
        PlayerPrefs.SetString("AI_planet_choose_left", AI_hraci[l]);
        PlayerPrefs.SetString("AI_planet_choose_right", AI_hraci[(l + UnityEngine.Random.Range(1, AI_hraci.Length)) % AI_hraci.Length]);
    }

    /// <summary>
    /// The WORLD takes the look of another player's planet.
    /// </summary>
    public void set_world_visual_by_AI_player()
    {
        ALL.WORLD_MANAGER_LINK.set_world_visual(GameObject.Find("WORLD"), SAVE_MANAGER.get_any_randomized_planet_index(), Color.white, false);
    }

    /// <summary>
    /// An AI player attacks the player's planet with pocet shots, each on a random side: a shield there loses a
    /// layer, else a part of the player's spaceship is damaged. The attacker is the revenge target of the next
    /// attack (Attack_OPTION_2).
    /// </summary>
    public void AI_ATTACK(int pocet)
    {
        // The attacker is stored before the shots and is written out in the log line at the end.
        PlayerPrefs.SetString("LAST_AI_THAT_ATTACKED_PLAYER", AI_hraci[UnityEngine.Random.Range(0, AI_hraci.Length)]);
        for (int i = 0; i < pocet; i++)
        {
            // Sides are 0 to 5. A side with shield takes a shield hit; otherwise a random ship
            // part is marked damaged, and a part already damaged just stays at 1.
            int strana = UnityEngine.Random.Range(0, 6);
            if (ShieldManager.get_shield(strana) > 0)
            {
                ShieldManager.damage_playerov_shield(strana);
            }
            else
            {
                PlayerPrefs.SetInt("DAMAGED_" + SPACESHIP_BUILD_MANAGER.nazvy_ship_parts[UnityEngine.Random.Range(0, SPACESHIP_BUILD_MANAGER.nazvy_ship_parts.Length)], 1);
            }
        }
        print("AI_ATTACK " + PlayerPrefs.GetString("LAST_AI_THAT_ATTACKED_PLAYER"));
    }

    //---------------------------------utok a kradez
    /// <summary>
    /// First step of the attack (and the steal): the player's world shrinks away and the sun stays behind, two AI
    /// players are offered, and MIDDLE1 starts the flight.
    /// </summary>
    public void PLAYER_HAS_ATTACK()
    {
        // Phase 1 of the attack; WPI_MANAGER is stopped and the planet buttons are hidden before
        // the view changes.
        attack_phase = 1;
        WPI_MANAGER.activated = false;
        vypni_tlacitka_okolo_planety();
        All_AI_players();
        ALL.WORLD_auto_sizer_LINK.attack_zoom = true;
        // The sun is detached from the WORLD so that it stays behind while the world shrinks for
        // the attack zoom.
        GameObject.Find("FX_SUN_WHOLE").transform.parent = null;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 1;
        set_background_automatically_by_situation();
        // MIDDLE1 runs 1 s later and MIDDLE2 runs 1.5 s after that, 2.5 s after the start.
        Invoke("PLAYER_HAS_ATTACK_MIDDLE1", 1f);
    }

    public void PLAYER_HAS_ATTACK_MIDDLE1()
    {
        // Switches on both lightspeed particle systems for the flight.
        GameObject.Find("attack_fx_lightspeed_inside").GetComponent<ParticleSystem>().enableEmission = true;
        GameObject.Find("attack_fx_lightspeed_inside2").GetComponent<ParticleSystem>().enableEmission = true;
        Invoke("PLAYER_HAS_ATTACK_MIDDLE2", 1.5f);
    }

    /// <summary>
    /// A tap on button_world_choose_n (1-6) while a wheel prize waits for its side: "defense" puts one more
    /// shield layer (up to 3) on the player's side n; "attack" hits the AI planet's outer part n, or its shield
    /// there; "steal" copies the build pattern of that part.
    /// </summary>
    public void vyhra_world_choose(int n)
    {
        // The planet buttons are hidden first whatever the prize; with a prize other than defense,
        // attack or steal, nothing else happens.
        vypni_tlacitka_okolo_planety();
        if (last_selected_vyhra == "defense")
        {
            // Capped at three layers: a side with 3 stays at 3, a side with 1 goes to 2.
            PlayerPrefs.SetInt("player_shields_" + n, Mathf.Min(3, PlayerPrefs.GetInt("player_shields_" + n) + 1));
            GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_player_shields_with_effect();
            GameObject.Find("button_shield_automaticaly").GetComponent<goTo2>().state = 0;
            GameObject.Find("button_options").GetComponent<Button>().animshow_most_GUI();
            GameObject.Find("button_options").GetComponent<Button>().Invoke("close_the_defense_menu", 1.5f);
        }
        else if (last_selected_vyhra == "attack" || last_selected_vyhra == "steal")
        {
            // Both automatic buttons are hidden for attack and steal alike, since one choice ends
            // the pick.
            GameObject.Find("button_attack_automaticaly").GetComponent<goTo2>().state = 0;
            GameObject.Find("button_steal_automaticaly").GetComponent<goTo2>().state = 0;
            if (last_selected_vyhra == "steal")
            {
                // Side n (1 to 6) maps to outer part n + 5, so side 1 is part 6 and side 6 is part
                // 11.
                STEAL_BUILD_PATTERN(n + 5);
            }
            else if (UnityEngine.Random.Range(0, 3) == 0)
            {
                // One shot in three meets the AI's shield on that side.
                print("utok: stit na strane " + n);
                // AI shield sides count from 0, so button 1 hits AI shield side 0.
                ShieldManager.damage_AI_shield(n - 1);
            }
            else
            {
                print("utok: znicena cast " + (n + 5));
                // The other two shots in three destroy the AI's outer part on that side.
                attack_destroy_AI_worldpart(n + 5);
            }
            // Attack and steal both move on to the next attack stage at once.
            PLAYER_HAS_ATTACK_MIDDLE4();
        }
    }

    /// <summary>
    /// The steal: the build pattern of the AI planet's part at index (6-11, the outer ring), the good that it shows,
    /// comes to the player's bazaar as a new item.
    /// </summary>
    public void STEAL_BUILD_PATTERN(int index)
    {
        // The blue burst plays over bg_(index + 1): part 6 shows over bg_7.
        Instantiate(reward_FX2_blue, GameObject.Find("bg_" + (index + 1)).transform.position + newVector3(0, 0, -10), new Quaternion());
        // The AI part's record is added as it stands, so a part stolen twice gives two bazaar
        // items. The list is saved at once, and the right shop's new-item mark is raised.
        BM_MANAGER.current_bazzar_itemlist.Add(ALL.WORLD_MANAGER_LINK.AI_planet_parts[index]);
        BM_MANAGER.save_bazzar_itemlist();
        BM_MANAGER.NEW_ITEM_IN_RIGHT_SHOP = true;
        ALL.notification_TEXT("Build Pattern Copied");
        print("kradez: vzor casti " + index);
    }

    /// <summary>
    /// The "automaticaly" buttons: a shield goes on the side with the fewest layers, an attack or a steal on a
    /// random side.
    /// </summary>
    public void vyhra_world_choose_automaticaly()
    {
        // Starts from a random side from 1 to 6; attack and steal keep it unchanged.
        int n = UnityEngine.Random.Range(1, 7);
        if (last_selected_vyhra == "defense")
        {
            // Moves to a side with strictly fewer shields, scanning 1 to 6. With layers
            // 2,0,1,0,3,1 and a start on side 5, the scan moves to side 1 and then side 2 and
            // keeps side 2. A start on side 4 (0 layers) stays on 4.
            for (int i = 1; i <= 6; i++)
            {
                if (PlayerPrefs.GetInt("player_shields_" + i) < PlayerPrefs.GetInt("player_shields_" + n))
                {
                    n = i;
                }
            }
        }
        vyhra_world_choose(n);
    }

    // The blast blows the background particles as a finger does (prst_vs_particles parks the wind again).
    public void explo_bg_particles_affect(Vector3 pos) { GameObject.Find("WindZone_1").transform.position = pos; }
    /// <summary>
    /// A resolved mission: a percent below the chance b is a loss; a win pays the record's reward token (field 3) the
    /// way the wheel pays its prizes, the attack, steal and defense prizes through ziskaj_vyhru_ukaz_fx.
    /// </summary>
    public void mission_rewarding(int mission_index, int a, int b)
    {
        // a is the roll and b the needed chance: a roll of 30 against b = 40 fails, and a roll of
        // 40 against 40 succeeds.
        if (a < b)
        {
            ALL.notification_TEXT("Mission Failed\n" + b + "% Chance");
            return;
        }
        // The reward token is the fourth comma field of the mission's record.
        string odmena = BM_MANAGER.current_missions_list[mission_index].Split(',')[3];
        ALL.notification_TEXT("Mission Completed");
        // Money and diamonds come as ten effects. "money500" splits on 'y' to "500", so each coin
        // carries 50; "diamonds" gives ten diamond effects of one each.
        if (odmena.Contains("money") || odmena == "diamonds")
        {
            for (int i = 0; i < 10; i++)
            {
                obj = (GameObject)Instantiate(odmena == "diamonds" ? dia_fx_prefab : coin_fx_prefab, newVector3(0, 0, -80), new Quaternion());
                obj.GetComponent<TWEENER>().money_increase = odmena == "diamonds" ? 0 : int.Parse(odmena.Split('y')[1]) / 10;
                obj.GetComponent<TWEENER>().dia_increase = odmena == "diamonds" ? 1 : 0;
            }
        }
        else if (odmena.Contains("upgrade_"))
        {
            // The three upgrade tokens map to upgrade counters 0, 1 and 2.
            ALL.pom_int = Array.IndexOf(new string[] { "upgrade_common", "upgrade_medium", "upgrade_high" }, odmena);
            PlayerPrefs.SetInt("player_UPGRADES_" + ALL.pom_int, PlayerPrefs.GetInt("player_UPGRADES_" + ALL.pom_int) + 1);
        }
        else if (odmena.Contains("spins"))
        {
            // Splitting on 's' makes the count the third piece: "spins5" gives "", "pin" and "5",
            // so five spins.
            ALL.spawn_collect_spins(int.Parse(odmena.Split('s')[2]), newVector3(0, 0, -80), 1f);
        }
        else if (odmena == "maxspin")
        {
            // "maxspin" has no trailing s, so it skips the spins branch above and raises the spin
            // maximum by five here.
            ALL.spins_max_increase(5, newVector3(0, 0, -80), 1f);
        }
        else
        {
            // Any other token, such as attack, steal or defense, becomes the waiting prize and is
            // shown through the same path as wheel prizes.
            last_selected_vyhra = odmena;
            ziskaj_vyhru_ukaz_fx();
        }
    }
    // Loads the game again from the save (true: through the loading screen).
    public void RELOAD_SCENE(bool b) { UnityEngine.SceneManagement.SceneManager.LoadScene(b ? 0 : 1); }
    public void set_background_automatically_by_situation() { }
    // The number with commas between the thousands: 1234567 gives "1,234,567".
    public string pridaj_ciarky(int n) { return n.ToString("N0", System.Globalization.CultureInfo.InvariantCulture); }
    // The six elements: their letters in elementy_znaky; their sprites in shop_item_elements_list, 0-5 full and
    // 6-11 the half full ones; the upgrades' sprites in upgrade_icon_list.
    public static int premen_element_na_index(char element) { return Array.IndexOf(ALL.GAMEENGINE_LINK.elementy_znaky, element); }
    /// <summary>
    /// Valid only for indices 0 to 5; premen_element_na_index gives -1 for a letter not in the
    /// list, for example 'F' gives 3.
    /// </summary>
    public static char premen_index_na_element(int index) { return ALL.GAMEENGINE_LINK.elementy_znaky[index]; }
    /// <summary>
    /// % 6 maps half-full sprites onto their element: sprite index 8 gives element 2.
    /// </summary>
    public static int premen_element_sprite_na_index(Sprite sprite) { return Button.find_element_index_by_sprite(sprite) % 6; }
    /// <summary>
    /// Gives -1 when the sprite is not an upgrade icon.
    /// </summary>
    public static int premen_upgrade_sprite_index(Sprite sprite) { return Array.IndexOf(ALL.GAMEENGINE_LINK.upgrade_icon_list, sprite); }
    /// <summary>
    /// Half-full sprite index 9 maps to the full sprite at index 3.
    /// </summary>
    public static Sprite get_full_element_sprite_of_this_half_full(Sprite half) { return ALL.GAMEENGINE_LINK.shop_item_elements_list[Button.find_element_index_by_sprite(half) % 6]; }
    /// <summary>
    /// Seconds a bazaar good stays listed: an hour, and two seconds more for each coin of its price.
    /// </summary>
    public int vypocitaj_cas_expiracie_bazzaru_z_ceny_itemu(int price) { return 3600 + 2 * price; }

    /// <summary>
    /// The missions header: how many missions there are and, below the maximum, the time to the next one.
    /// </summary>
    public static void mission_top_timer_counting()
    {
        // The saved date of the last added mission must parse in the invariant culture, or
        // DateTime.Parse throws.
        BM_MANAGER bm = Camera.main.GetComponent<BM_MANAGER>();
        // Below the maximum, the text reads like "3 / 5 Missions" plus "New in"; at the maximum,
        // only the count is shown.
        GameObject.Find("mission_top").transform.Find("mission_timer_counter_text").GetComponent<TextMesh>().text = BM_MANAGER.current_missions_list.Count + " / " + bm.missions_max_items + " Missions" + (BM_MANAGER.current_missions_list.Count < bm.missions_max_items ? "\nNew in" : string.Empty);
        // Seconds left = interval in minutes × 60 − seconds since the last mission: a 30-minute
        // interval with 25 minutes gone gives 1800 − 1500 = 300.
        ALL.pom_int3 = bm.one_mission_every_mins * 60 - (int)(ALL.DATETIME_NOW - DateTime.Parse(PlayerPrefs.GetString("last_date_when_mission_was_added"), System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds;
        // A wait already past is shown as zero, and the timer text is blank once the list is full.
        GameObject.Find("mission_top").transform.Find("mission_timer_counter").GetComponent<TextMesh>().text = BM_MANAGER.current_missions_list.Count < bm.missions_max_items ? ALL.time_prepocet(Mathf.Max(0, ALL.pom_int3)) : string.Empty;
    }
    /// <summary>
    /// Fills the world-part panels: the part's elements with their counts, its bought upgrades included (a: its
    /// own element characters, b: those of its upgrades), its coins an hour, and the build or upgrade in progress.
    /// </summary>
    public static void player_worldparts_info_show(GameObject _obj, string a, string b)
    {
        int pocet_elementov = 0;
        for (int k = 0; k < 4; k++)
        {
            // All four slots are cleared first, so slots not filled below show nothing from the
            // previous part.
            GameObject.Find("player_worldparts_info").transform.Find("elementy_" + k).GetComponent<SpriteRenderer>().sprite = null;
            GameObject.Find("player_worldparts_info").transform.Find("elementy_" + k + "_txt").GetComponent<TextMesh>().text = string.Empty;
        }
        // Scans elements in order N, D, I, F, T, S and fills at most four slots.
        for (int k = 0; k < 6 && pocet_elementov < 4; k++)
        {
            // Splitting on a letter yields one piece more than the number of times it occurs:
            // "NNF" gives 2 for N and 1 for F, which fill slots 0 and 1.
            int pocet = (a + b).Split(premen_index_na_element(k)).Length - 1;
            if (pocet > 0)
            {
                GameObject.Find("player_worldparts_info").transform.Find("elementy_" + pocet_elementov).GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.shop_item_elements_list[k];
                GameObject.Find("player_worldparts_info").transform.Find("elementy_" + pocet_elementov + "_txt").GetComponent<TextMesh>().text = string.Empty + pocet;
                pocet_elementov++;
            }
        }
        // Production and the in-progress state come from the last clicked world part, not from the
        // object passed in.
        GameObject.Find("player_worldparts_info").transform.Find("txt_production").GetComponent<TextMesh>().text = "+" + WPI_MANAGER.peniaze_za_periodu(Button.index_of_last_clicked_worldpart) + " / Hr.";
        WPI_MANAGER.nieco_sa_mohlo_udiat_na_indexe(Button.index_of_last_clicked_worldpart);
    }


}
