/*
 * Runs the later stages of the attack sequence as a chain of delayed Invoke calls, and also
 * handles the welcome-screen exit and purchase rewards. PLAYER_HAS_ATTACK_MIDDLE2 shows three
 * target options and fades in the window background. Closing that choice collapses WORLD_MAIN and
 * calls MIDDLE3 after 1.5 s. MIDDLE4 leads to MIDDLE5 after 3.5 s, then MIDDLE6 after 1.5 s, then
 * PREDEND and END, and END undoes the setup of MIDDLE2. Every step finds scene objects by name
 * with GameObject.Find, which returns null for a missing name, so renaming any object breaks the
 * call that uses it.
 */
using System.Text;
using UnityEngine;
using System;
public partial class GameEngine : MonoBehaviour
{
    public void PLAYER_HAS_ATTACK_MIDDLE2()
    {
        attack_phase = 2;
        set_background_automatically_by_situation();

        //THIS COMPONENTS WERE ENABLED AT BEETWEN MIDDLE1 AND MIDDLE2 -> > WE NED TO DISABLE THEM
        GameObject.Find("attack_fx_lightspeed_inside").GetComponent<ParticleSystem>().enableEmission = false;
        GameObject.Find("attack_fx_lightspeed_inside2").GetComponent<ParticleSystem>().enableEmission = false;

        // The chooser panel grows to scale state 1 and moves to goTo2 state 0, and END later snaps
        // both scripts back to their entry 0 values.
        GameObject.Find("Attack_player_choose").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("Attack_player_choose").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("Attack_player_choose").GetComponent<goTo2>().enabled = true;
        GameObject.Find("Attack_player_choose").GetComponent<goTo2>().state = 0;

        GameObject.Find("Attack_OPTION_1").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("Attack_OPTION_2").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("Attack_OPTION_3").GetComponent<scale_by_state>().enabled = true;

        GameObject.Find("Attack_OPTION_1").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("Attack_OPTION_2").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("Attack_OPTION_3").GetComponent<scale_by_state>().state = 1;

        // These are fixed local positions for the three cards, and END later moves all three to
        // (1000, 0, 0) and turns their scaling off.
        GameObject.Find("Attack_OPTION_1").transform.localPosition = ALL.newVector3(-0.39f, 4.18f, -7.67f);
        GameObject.Find("Attack_OPTION_2").transform.localPosition = ALL.newVector3(1.39f, 3.68f, -7.8f);
        GameObject.Find("Attack_OPTION_3").transform.localPosition = ALL.newVector3(3.18f, 4.18f, -7.67f);

        Button.setAllButtonsInMainHangarActive(GameObject.Find("Attack_OPTION_1"), true);
        Button.setAllButtonsInMainHangarActive(GameObject.Find("Attack_OPTION_2"), true);
        Button.setAllButtonsInMainHangarActive(GameObject.Find("Attack_OPTION_3"), true);

        GameObject.Find("Attack_OPTION_1").transform.Find("txt").GetComponent<TextMesh>().text = PlayerPrefs.GetString("AI_planet_choose_left");
        GameObject.Find("Attack_OPTION_2").transform.Find("txt").GetComponent<TextMesh>().text = PlayerPrefs.GetString("LAST_AI_THAT_ATTACKED_PLAYER");
        GameObject.Find("Attack_OPTION_3").transform.Find("txt").GetComponent<TextMesh>().text = PlayerPrefs.GetString("AI_planet_choose_right");

        // The integer overload of Random.Range excludes its upper bound, so each label shows a
        // level from 6 to 10. Each card gets its own roll, and the roll is only displayed, not
        // stored.
        GameObject.Find("Attack_OPTION_1").transform.Find("txt_level").GetComponent<TextMesh>().text = "Level " + UnityEngine.Random.Range(6, 11);
        GameObject.Find("Attack_OPTION_2").transform.Find("txt_level").GetComponent<TextMesh>().text = "Level " + UnityEngine.Random.Range(6, 11);
        GameObject.Find("Attack_OPTION_3").transform.Find("txt_level").GetComponent<TextMesh>().text = "Level " + UnityEngine.Random.Range(6, 11);
        // With no recorded attacker the middle option is hidden, its buttons off.
        // Otherwise the name is cleared after display, so a revenge target is offered only once.
        if (PlayerPrefs.GetString("LAST_AI_THAT_ATTACKED_PLAYER") == "")
        {
            Button.setAllButtonsInMainHangarActive(GameObject.Find("Attack_OPTION_2"), false);
        }
        else
        {

            PlayerPrefs.SetString("LAST_AI_THAT_ATTACKED_PLAYER", "");
        }

        //-----------
        GameObject.Find(WINDOW_BG).GetComponent<SpriteRenderer>().enabled = true;
        // This sets up a fade-in: the current colour becomes the target, its alpha is then set to
        // 0, and SpriteColorGoTo animates back toward it. The target must be copied before the
        // alpha is cleared, or the fade would end fully transparent.
        GameObject.Find(WINDOW_BG).GetComponent<SpriteColorGoTo>().color_to_go = GameObject.Find(WINDOW_BG).GetComponent<SpriteRenderer>().color;
        var pom_color = GameObject.Find(WINDOW_BG).GetComponent<SpriteRenderer>().color;
        pom_color.a = 0;
        GameObject.Find(WINDOW_BG).GetComponent<SpriteRenderer>().color = pom_color;
        GameObject.Find(WINDOW_BG).GetComponent<SpriteColorGoTo>().enabled = true;


        Button.ENABLE_ALL_BUTTONS = true;


        // The collider stays enabled while the chooser is open, and END disables it again.
        GameObject.Find("antiworld_collision").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("WORLD_MAIN").GetComponent<WORLD_auto_sizer>().attack_zoom = false;
    }
    public void PLAYER_HAS_CLOSED_ATTACKING_CHOOSE_GUI_and_show_WORLD()
    {
        print("PLAYER_HAS_CLOSED_ATTACKING_CHOOSE_GUI_and_show_WORLD");
        // The chooser moves to goTo2 state 1 while the cards shrink to scale state 0.
        GameObject.Find("Attack_player_choose").GetComponent<goTo2>().state = 1;
        GameObject.Find("Attack_OPTION_1").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("Attack_OPTION_2").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("Attack_OPTION_3").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("Attack_OPTION_1").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("Attack_OPTION_2").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("Attack_OPTION_3").GetComponent<scale_by_state>().state = 0;

        // WORLD_MAIN starts from zero scale at the first entry of its position list, and it is
        // redrawn with a random planet before MIDDLE3 runs.
        GameObject.Find("WORLD_MAIN").transform.localScale = Vector3.zero;
        GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().state = 0;
        GameObject.Find("WORLD_MAIN").transform.localPosition = GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().list_of_pos[0];

        ALL.WORLD_MANAGER_LINK.set_world_visual(GameObject.Find("WORLD"), SAVE_MANAGER.get_any_randomized_planet_index(), Color.white, false);
        
        // Invoke looks up the method by its name string, so renaming PLAYER_HAS_ATTACK_MIDDLE3
        // needs this string changed too.
        Invoke("PLAYER_HAS_ATTACK_MIDDLE3", 1.5f);
    }
    public void PLAYER_HAS_ATTACK_MIDDLE3()
    {
        // Only "attack" and "steal" raise a button, and any other value raises none but is still
        // passed to zapni_tlacitka_okolo_planety.
        if (last_selected_vyhra == "attack")
        {
            GameObject.Find("button_attack_automaticaly").GetComponent<goTo2>().state = 1;
        }
        else if (last_selected_vyhra == "steal")
        {
            GameObject.Find("button_steal_automaticaly").GetComponent<goTo2>().state = 1;
        }
        zapni_tlacitka_okolo_planety(last_selected_vyhra);
    }
    public void PLAYER_HAS_ATTACK_MIDDLE4()
    {
        // This method only starts the timed tail of the sequence.
        Invoke("PLAYER_HAS_ATTACK_MIDDLE5", 3.5f);
    }
    public void PLAYER_HAS_ATTACK_MIDDLE5()
    {
        GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 0;
        // Particle emission starts here and is stopped by PREDEND.
        ALL.WARP_MANAGER_LINK.fx_prefab5.GetComponent<ParticleSystem>().enableEmission = true;

        // Both mid visuals are moved to x = -1000000 and keep their own z.
        GameObject.Find("WORLD_VISUAL_mid").transform.localPosition = ALL.newVector3(-1000000, 0, GameObject.Find("WORLD_VISUAL_mid").transform.localPosition.z);
        GameObject.Find("WORLD_VISUAL_mid2").transform.localPosition = ALL.newVector3(-1000000, 0, GameObject.Find("WORLD_VISUAL_mid2").transform.localPosition.z);


        ALL.WORLD_auto_sizer_LINK.attack_zoom_2 = true;

        GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_off_all_shields();

        // The chooser goes to goTo2 state 2. The background target becomes its current colour with
        // alpha 0, so the SpriteColorGoTo enabled in MIDDLE2 now fades it out.
        GameObject.Find("Attack_player_choose").GetComponent<goTo2>().state = 2;
        var pom_color = GameObject.Find(WINDOW_BG).GetComponent<SpriteRenderer>().color;
        pom_color.a = 0;
        GameObject.Find(WINDOW_BG).GetComponent<SpriteColorGoTo>().color_to_go = pom_color;

        Invoke("PLAYER_HAS_ATTACK_MIDDLE6", 1.5f);
    }
    public void PLAYER_HAS_ATTACK_MIDDLE6()
    {

        // Both delays count from this call, so emission stops one second before END runs.
        Invoke("PLAYER_HAS_ATTACK_PREDEND", 0.5f);
        Invoke("PLAYER_HAS_ATTACK_END", 1.5f);
    }
    public void PLAYER_HAS_ATTACK_PREDEND()
    {
        ALL.WARP_MANAGER_LINK.fx_prefab5.GetComponent<ParticleSystem>().enableEmission = false;
    }
    public void PLAYER_HAS_ATTACK_END()
    {
       
        ALL.WORLD_MANAGER_LINK.refresh_current_world_visual();
        ALL.WORLD_auto_sizer_LINK.attack_zoom_2 = false;



        GameObject.Find("antiworld_collision").GetComponent<BoxCollider>().enabled = false;

        // FX_SUN_WHOLE is reparented under WORLD_MAIN, so it follows that object's moves and
        // scaling.
        GameObject.Find("FX_SUN_WHOLE").transform.parent = GameObject.Find("WORLD_MAIN").transform;




        // The cards are parked at x = 1000 with their scaling and buttons off, so MIDDLE2 must set
        // both their positions and their states again.
        GameObject.Find("Attack_OPTION_1").transform.localPosition = ALL.newVector3(1000, 0, 0);
        GameObject.Find("Attack_OPTION_2").transform.localPosition = ALL.newVector3(1000, 0, 0);
        GameObject.Find("Attack_OPTION_3").transform.localPosition = ALL.newVector3(1000, 0, 0);
        GameObject.Find("Attack_OPTION_1").GetComponent<scale_by_state>().enabled = false;
        GameObject.Find("Attack_OPTION_2").GetComponent<scale_by_state>().enabled = false;
        GameObject.Find("Attack_OPTION_3").GetComponent<scale_by_state>().enabled = false;

        Button.setAllButtonsInMainHangarActive(GameObject.Find("Attack_OPTION_1"), false);
        Button.setAllButtonsInMainHangarActive(GameObject.Find("Attack_OPTION_2"), false);
        Button.setAllButtonsInMainHangarActive(GameObject.Find("Attack_OPTION_3"), false);


        // The scripts are disabled first and the transforms are then set to entry 0 directly, so
        // the next MIDDLE2 starts the panel from its resting scale and position.
        GameObject.Find("Attack_player_choose").GetComponent<scale_by_state>().enabled = false;
        GameObject.Find("Attack_player_choose").GetComponent<goTo2>().enabled = false;
        GameObject.Find("Attack_player_choose").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("Attack_player_choose").GetComponent<goTo2>().state = 0;
        GameObject.Find("Attack_player_choose").transform.localScale = GameObject.Find("Attack_player_choose").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("Attack_player_choose").transform.localPosition = GameObject.Find("Attack_player_choose").GetComponent<goTo2>().list_of_pos[0];

        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;

        GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().speed = 10;
        GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().state = 0;
        // WORLD_MAIN jumps to a quarter of its third stored position at scale 7, then heads to
        // position 0 at speed 10. For example, a stored (8, 4, 0) gives a start at (2, 1, 0).
        GameObject.Find("WORLD_MAIN").transform.localPosition = GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().list_of_pos[2] / 4;
        GameObject.Find("WORLD_MAIN").transform.localScale = Vector3.one * 7;

        GameObject.Find(WINDOW_BG).GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find(WINDOW_BG).GetComponent<SpriteColorGoTo>().enabled = false;

        GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 0;
        set_background_automatically_by_situation();

        // WPI_MANAGER is reactivated before the progress check so that the check can show its
        // result.
        WPI_MANAGER.activated = true;
        WPI_MANAGER.nieco_sa_mohlo_udiat_vsade();
        WPI_MANAGER.CHECK_PROGRESS_AND_SHOW(true);



        Button.ENABLE_ALL_BUTTONS = true;
        // last_selected_vyhra is cleared so that the next MIDDLE3 raises no button unless a new
        // choice is made.
        last_selected_vyhra = "";
        Button.TOTAL_OPEN_MAIN();


    }

    public static void umiestni_tlacitka_pre_utok()
    {
        print("umiestni_tlacitka_pre_utok");
        // The loop runs for i = 7 to 12 and maps bg_i_placement to button_world_choose_(i-6). For
        // example, i = 7 puts button 1 at bg_7_placement with z fixed at -70.
        for (int i = 7; i <= 12; i++)
        {
            GameObject.Find("button_world_choose_" + (i-6)).transform.position = ALL.newVector3(GameObject.Find("bg_" + i + "_placement").transform.position.x, GameObject.Find("bg_" + i + "_placement").transform.position.y, -70);
        }
        tlacitka_okolo_planety_nastavenie_spritov();
    }

    public static void attack_destroy_AI_worldpart(int index)
    {
        // The red effect spawns at bg_(index+1), 10 units closer on z.
        Instantiate(FindObjectOfType<GameEngine>().reward_FX_red, GameObject.Find("bg_" + (index + 1)).transform.position + ALL.newVector3(0, 0, -10), new Quaternion());

        // An index below 6 restyles the WORLD root itself. A higher index restyles child
        // bg_(index-5); for example, index 8 gives bg_3, while its effect sits at bg_9. The result
        // goes through the shared ALL.pom_obj.
        if (index < 6)
        {
            ALL.pom_obj = GameObject.Find("WORLD");
        }
        else
        {
            ALL.pom_obj = GameObject.Find("WORLD").transform.Find("bg_" + (index + 1 - 6)).gameObject;
        }
        GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().set_world_look(ALL.pom_obj.transform, index, "");
    }

    // -------------- welcome

    public void end_welcome_intro()
    {
        // Cancelling first means repeated calls within 0.7 s restart the wait, so only one
        // end_welcome_intro2 runs.
        CancelInvoke("end_welcome_intro2");
        Invoke("end_welcome_intro2", 0.7f);
    }


    public void end_welcome_intro2()
    {
        // A tagged tutorial item is changed only if it also has a help_go_to component.
        if (GameObject.FindGameObjectWithTag("tutorial_item") != null && GameObject.FindGameObjectWithTag("tutorial_item").GetComponent<help_go_to>() != null)
        {
            print(GameObject.FindGameObjectWithTag("tutorial_item").name);

            print(GameObject.FindGameObjectWithTag("tutorial_item").GetComponent<help_go_to>());
            GameObject.FindGameObjectWithTag("tutorial_item").GetComponent<help_go_to>().state = 4;
        }


        // All of the welcome teardown depends on player_name_input still existing, and once it is
        // gone this block does nothing.
        if (GameObject.Find("player_name_input") != null)
        {
            Destroy(GameObject.Find("Canvas"));

            GameObject.Find("player_name_input").GetComponent<player_name_zadavanie_check>().enabled = false;
            GameObject.Find("to_be_moved").GetComponent<scale_by_state>().state = 1;

            GameObject.Find("WELCOME").transform.Find("stmavene_okraje").GetComponent<SpriteColorGoTo>().enabled = true;
            GameObject.Find("WELCOME").transform.Find("bg").GetComponent<SpriteColorGoTo>().enabled = true;
            GameObject.Find("WELCOME").GetComponent<SelfDestroyTimer>().enabled = true;
            GameObject.Find("DisConnected").GetComponent<SpriteRenderer>().sprite = null;
            GameObject.Find("button_enter_the_game").GetComponent<Pulzovanie3>().auto_increase = false;
            GameObject.Find("button_enter_the_game").GetComponent<scale_by_state>().state = 0;
            GameObject.Find("button_enter_the_game").GetComponent<scale_by_state>().hide_faster_and_faster = true;
            GameObject.Find("text_tap_to_start").GetComponent<TextMesh>().text = "";
            GameObject.Find("text_tap_to_start2").GetComponent<TextMesh>().text = "";

            GameObject.Find("to_be_moved").transform.Find("info_lista").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("to_be_moved").transform.Find("info_lista2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("to_be_moved").transform.Find("player_name_condition").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("to_be_moved").transform.Find("player_name").GetComponent<MeshRenderer>().enabled = false;

            WORLD_auto_sizer.xenabled = true;


            // The greeting appears one second after the welcome screen starts to close.
            Invoke("notification_player_enter_show", 1f);



        }

    }
    public void notification_player_enter_show()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run shows "Welcome" and later
        // runs show "Welcome Back".
        if (PlayerPrefs.GetInt("first welcome") == 10)
        {

            GameObject.Find("notification_player_enter").transform.Find("text").GetComponent<TextMesh>().text = "Welcome Back " + PlayerPrefs.GetString("PLAYER_NAME");
        }
        else
        {

            GameObject.Find("notification_player_enter").transform.Find("text").GetComponent<TextMesh>().text = "Welcome " + PlayerPrefs.GetString("PLAYER_NAME");
        }
        GameObject.Find("notification_player_enter").GetComponent<goTo2>().state = 1;
        // goTo2_return_timer is enabled after the notification slides to state 1.
        GameObject.Find("notification_player_enter").GetComponent<goTo2_return_timer>().enabled = true;
        // From now on the player is greeted back.
        PlayerPrefs.SetInt("first welcome", 10);
    }


    /// <summary>
    /// The prefabs come from the GameEngine on the main camera, but they spawn at this object's
    /// position. Ids 1 to 4 spawn diamond effects: 10×5 = 50, 20×5 = 100, 25×10 = 250 and 25×30 =
    /// 750 across the spawned prefabs. Id 5 gives 10 spins, id 6 gives 20 coin prefabs at 250 each,
    /// making 5000, and any other id does nothing.
    /// </summary>
    public void buy_purchace(int id)
    {
        switch (id)
        {
            case 1:
                Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX2_blue, transform.position, new Quaternion());
                for (int j = 0; j < 10; j++)
                {
                    GameObject obj = (GameObject)Instantiate(Camera.main.GetComponent<GameEngine>().dia_fx_prefab, ALL.newVector3(transform.position.x, transform.position.y, -80), new Quaternion());
                    obj.GetComponent<TWEENER>().dia_increase = 5;
                }
                break;
            case 2:
                Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX2_blue, transform.position, new Quaternion());
                for (int j = 0; j < 20; j++)
                {
                    GameObject obj = (GameObject)Instantiate(Camera.main.GetComponent<GameEngine>().dia_fx_prefab, ALL.newVector3(transform.position.x, transform.position.y, -80), new Quaternion());
                    obj.GetComponent<TWEENER>().dia_increase = 5;
                }
                break;
            case 3:
                Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX2_blue, transform.position, new Quaternion());
                for (int j = 0; j < 25; j++)
                {
                    GameObject obj = (GameObject)Instantiate(Camera.main.GetComponent<GameEngine>().dia_fx_prefab, ALL.newVector3(transform.position.x, transform.position.y, -80), new Quaternion());
                    obj.GetComponent<TWEENER>().dia_increase = 10;
                }
                break;
            case 4:
                Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX2_blue, transform.position, new Quaternion());
                for (int j = 0; j < 25; j++)
                {
                    GameObject obj = (GameObject)Instantiate(Camera.main.GetComponent<GameEngine>().dia_fx_prefab, ALL.newVector3(transform.position.x, transform.position.y, -80), new Quaternion());
                    obj.GetComponent<TWEENER>().dia_increase = 30;
                }
                break;


            case 5:
                Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX2_purple, transform.position, new Quaternion());
                ALL.spawn_collect_spins(10, ALL.newVector3(transform.position.x, transform.position.y, -80), 1f);
                SHOW_PLAYER_OWNED_SPINS_TOP_INFO();
                break;


            case 6:
                Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX2_blue, transform.position, new Quaternion());
                for (int j = 0; j < 20; j++)
                {
                    GameObject obj = (GameObject)Instantiate(Camera.main.GetComponent<GameEngine>().coin_fx_prefab, ALL.newVector3(transform.position.x, transform.position.y, -80), new Quaternion());
                    obj.GetComponent<TWEENER>().money_increase = 250;
                }
                break;
        }



    }



    public void SHOW_PLAYER_OWNED_SPINS_TOP_INFO()
    {

        GameObject.Find("OWNED_SPINS").GetComponent<goTo2>().state = 1;
        // Cancelling first restarts the 5 s timer, so the panel closes 5 s after the last
        // purchase.
        CancelInvoke("close_OWNED_SPINS");
        Invoke("close_OWNED_SPINS", 5);
    }
    public void close_OWNED_SPINS()
    {
        GameObject.Find("OWNED_SPINS").GetComponent<goTo2>().state = 0;

    }
}
