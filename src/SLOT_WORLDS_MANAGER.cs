/*
 * Builds and scrolls the lobby's horizontal strip of slot-world tiles. refresh_slot_worlds_visual
 * destroys the old tiles and rebuilds them in a fixed order through pridaj_svet. Each tile is
 * placed 3 units further along and marked as locked, new or on offer according to the player's
 * level and PlayerPrefs counters. Time-limited SALE and ACTION tiles are inserted according to
 * DateTime_CHECKER objects, which are ticked before they are read. Update applies drag-driven
 * inertial scrolling. It also sizes the pos_restraint left limit from the number of tiles in
 * obj_to_destroy, so that list must stay in step with the strip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SLOT_WORLDS_MANAGER : MonoBehaviour
{
    public GameObject slot_world_prefab;
    public GameObject slot_world_prefab_NO_ANIM;
    public Sprite[] slot_worlds;
    public Sprite[] action_code;
    private float px;
    private float px2;
    public float dobeh;
    private List<GameObject> obj_to_destroy;
    /// <summary>
    /// Slot count used for the next tile's x position, reset to 0 on each rebuild.
    /// </summary>
    public int world_pos_index;
    /// <summary>
    /// Sprite of a world whose required level equals the player's current level; it stays null when
    /// there is none.
    /// </summary>
    public Sprite new_world_unlocked_on_change_sprite;

    private void Start()
    {
        obj_to_destroy = new List<GameObject>();
        refresh_slot_worlds_visual();
    }

    private void Update()
    {
        // The ray hit is stored in ALL.pom_hit and not read by the rest of this method.
        ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);
        // On the first contact both px and px2 take the pointer x, so the first frame adds no
        // velocity.
        if (SystemZaznamenaniaKliknutia2.klik_first)
        {
            px = SystemZaznamenaniaKliknutia2.myPosition.x;
            px2 = px;
        }
        if (SystemZaznamenaniaKliknutia2.klik_down)
        {
            px = SystemZaznamenaniaKliknutia2.myPosition.x;
        }
        // The frame's pointer movement divided by 500 is added to dobeh, and the result decays by
        // 7% every frame. A 50-pixel move gives 0.1, which becomes 0.093 moved that frame, then
        // 0.0865 the next if the pointer stops.
        dobeh += (px - px2) / 500f;
        dobeh *= 0.93f;
        transform.Translate(dobeh, 0f, 0f);
        px2 = px;
        // Each tile beyond five moves the left limit by a further 3.51, and one extra 1.7714285 is
        // added once there are more than five. With 7 tiles: -6.925 − 7.02 − 1.7714285 =
        // -15.7164285. With exactly 5 tiles the limit is -6.925.
        GetComponent<pos_restraint>().minx = -6.925f + (obj_to_destroy.Count - 5) * -3.51f;
        if (obj_to_destroy.Count - 5 > 0)
        {
            GetComponent<pos_restraint>().minx += -1.7714285f;
        }
    }

    public void destroy_slot_worlds_visual()
    {
        for (int i = 0; i < obj_to_destroy.Count; i++)
        {
            Destroy(obj_to_destroy[i]);
        }
    }

    public void refresh_slot_worlds_visual()
    {
        // The x position is saved here and written back after the rebuild, together with zeroing
        // dobeh so no leftover scrolling carries over.
        float x = transform.position.x;
        destroy_slot_worlds_visual();
        obj_to_destroy = new List<GameObject>();
        world_pos_index = 0;
        new_world_unlocked_on_change_sprite = null;
        // These DateTime_CHECKERs are ticked first so that every ready_to_action read below
        // reflects the current time.
        GameObject.Find("LOBBY_SVETY_SALE_REWARD_1").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_SALE_REWARD_2").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_SALE_REWARD_3").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().tick();
        // At most one SALE tile is added, and the highest tier that is ready wins: 50 first, then
        // 40, then 25.
        if (GameObject.Find("LOBBY_SVETY_SALE_REWARD_3").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            pridaj_svet(slot_worlds[2], "open_world_SALE_50", 0, action_code[0], 0);
        }
        else if (GameObject.Find("LOBBY_SVETY_SALE_REWARD_2").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            pridaj_svet(slot_worlds[1], "open_world_SALE_40", 0, action_code[0], 0);
        }
        else if (GameObject.Find("LOBBY_SVETY_SALE_REWARD_1").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            pridaj_svet(slot_worlds[0], "open_world_SALE_25", 0, action_code[0], 0);
        }
        // These four tiles require level 0. Every later group of four requires a higher level,
        // from 3 up to 64.
        pridaj_svet(slot_worlds[18], "open_world_12", 0, action_code[1], 0);
        pridaj_svet(slot_worlds[16], "open_world_10", 0, action_code[2], 0);
        pridaj_svet(slot_worlds[21], "open_world_15", 0, null, 0);
        pridaj_svet(slot_worlds[22], "open_world_16", 0, null, 0);
        // world_action reads the same three checkers on every call, so when one is ready the same
        // ACTION tile appears after each of the six groups.
        world_action();
        pridaj_svet(slot_worlds[6], "open_world_0", 3, null, 0);
        pridaj_svet(slot_worlds[8], "open_world_2", 5, null, 0);
        // A nonzero last argument makes this a secret world, which unlocks from SECRET WORLD
        // COUNTER instead of from the level.
        pridaj_svet(slot_worlds[29], "open_world_23", 6, action_code[3], 1);
        pridaj_svet(slot_worlds[28], "open_world_22", 8, null, 0);
        world_action();
        pridaj_svet(slot_worlds[19], "open_world_13", 10, null, 0);
        pridaj_svet(slot_worlds[20], "open_world_14", 12, null, 0);
        pridaj_svet(slot_worlds[25], "open_world_19", 14, action_code[3], 2);
        pridaj_svet(slot_worlds[30], "open_world_24", 16, null, 0);
        world_action();
        pridaj_svet(slot_worlds[17], "open_world_11", 20, null, 0);
        pridaj_svet(slot_worlds[9], "open_world_3", 24, null, 0);
        pridaj_svet(slot_worlds[23], "open_world_17", 28, null, 0);
        pridaj_svet(slot_worlds[13], "open_world_7", 32, null, 0);
        world_action();
        pridaj_svet(slot_worlds[15], "open_world_9", 36, null, 0);
        pridaj_svet(slot_worlds[12], "open_world_6", 40, null, 0);
        pridaj_svet(slot_worlds[26], "open_world_20", 44, null, 0);
        pridaj_svet(slot_worlds[7], "open_world_1", 48, null, 0);
        world_action();
        pridaj_svet(slot_worlds[10], "open_world_4", 52, null, 0);
        pridaj_svet(slot_worlds[27], "open_world_21", 56, null, 0);
        pridaj_svet(slot_worlds[24], "open_world_18", 60, null, 0);
        pridaj_svet(slot_worlds[11], "open_world_5", 64, null, 0);
        world_action();
        transform.position = new Vector3(x, transform.position.y, transform.position.z);
        dobeh = 0f;
    }

    /// <summary>
    /// Maps 6 through 30 to 0 through 24, which is index minus 6 (for example, 18 gives 12). Any
    /// other value gives -1.
    /// </summary>
    public int namapuj_index(int index)
    {
        switch (index)
        {
            case 6:
                return 0;

            case 7:
                return 1;

            case 8:
                return 2;

            case 9:
                return 3;

            case 10:
                return 4;

            case 11:
                return 5;

            case 12:
                return 6;

            case 13:
                return 7;

            case 14:
                return 8;

            case 15:
                return 9;

            case 16:
                return 10;

            case 17:
                return 11;

            case 18:
                return 12;

            case 19:
                return 13;

            case 20:
                return 14;

            case 21:
                return 15;

            case 22:
                return 16;

            case 23:
                return 17;

            case 24:
                return 18;

            case 25:
                return 19;

            case 26:
                return 20;

            case 27:
                return 21;

            case 28:
                return 22;

            case 29:
                return 23;

            case 30:
                return 24;
        }
        return -1;
    }

    /// <summary>
    /// Adds at most one ACTION tile, choosing the highest ready tier: 1000, then 750, then 500.
    /// </summary>
    public void world_action()
    {
        if (GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            pridaj_svet(slot_worlds[5], "open_world_ACTION_LOBBY_1000", 0, action_code[0], 0);
        }
        else if (GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            pridaj_svet(slot_worlds[4], "open_world_ACTION_LOBBY_750", 0, action_code[0], 0);
        }
        else if (GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            pridaj_svet(slot_worlds[3], "open_world_ACTION_LOBBY_500", 0, action_code[0], 0);
        }
    }

    public void pridaj_svet(Sprite s, string button_akcia, int req_lvl, Sprite horny_titulok = null, int secret_world_unlocked_index = 0)
    {
        // Tiles whose action string contains SALE or ACTION use the animated prefab, and all
        // others use slot_world_prefab_NO_ANIM.
        if (button_akcia.Contains("SALE") || button_akcia.Contains("ACTION"))
        {
            ALL.pom_obj = Instantiate(slot_world_prefab);
        }
        else
        {
            ALL.pom_obj = Instantiate(slot_world_prefab_NO_ANIM);
        }
        ALL.pom_obj.GetComponent<SpriteRenderer>().sprite = s;
        ALL.pom_obj.transform.parent = GameObject.Find("POSUV_SVETOV").transform;
        // Position is taken from world_pos_index, which is raised at the end of this method, so
        // tiles sit at x = 0, 3, 6 and so on under POSUV_SVETOV.
        ALL.pom_obj.transform.localPosition = new Vector3(world_pos_index * 3f, 0f, 0f);
        ALL.pom_obj.GetComponent<Button>().akciaPoKliknuti = button_akcia;
        ALL.pom_obj.transform.Find("lvl").GetComponent<MeshRenderer>().enabled = false;
        // Only tiles passed without a banner go through the level check. A tile given
        // horny_titulok never shows the lock from its level, so secret worlds rely on the block
        // further down.
        if (horny_titulok == null)
        {
            if (PlayerPrefs.GetInt("level") >= req_lvl)
            {
                ALL.pom_obj.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = false;
                // PlayerPrefs.GetInt returns 0 for a key that was never set, so an unlocked world
                // shows the action_code[4] banner until its LOBBY_WORLDS_ key holds a nonzero
                // value.
                if (PlayerPrefs.GetInt("LOBBY_WORLDS_" + button_akcia) == 0)
                {
                    horny_titulok = action_code[4];
                }
                else
                {
                    horny_titulok = null;
                }
                // Only an exact level match is recorded, and if several tiles match, the last one
                // added wins.
                if (PlayerPrefs.GetInt("level") == req_lvl)
                {
                    new_world_unlocked_on_change_sprite = s;
                }
            }
            else
            {
                horny_titulok = action_code[3];
                ALL.pom_obj.transform.Find("lvl").GetComponent<TextMesh>().text = string.Empty + req_lvl;
                ALL.pom_obj.transform.Find("lvl").GetComponent<MeshRenderer>().enabled = true;
                // Required levels of 10 and above get font size 150.
                if (req_lvl > 9)
                {
                    ALL.pom_obj.transform.Find("lvl").GetComponent<TextMesh>().fontSize = 150;
                }
                ALL.pom_obj.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        ALL.pom_obj.transform.Find("action").GetComponent<SpriteRenderer>().sprite = horny_titulok;
        // A secret tile first shows "?" and the lock. With index 1 it opens once SECRET WORLD
        // COUNTER reaches 1, and with index 2 it needs 2; when open, its banner is cleared.
        if (secret_world_unlocked_index != 0)
        {
            ALL.pom_obj.transform.Find("lvl").GetComponent<TextMesh>().text = "?";
            ALL.pom_obj.transform.Find("lvl").GetComponent<MeshRenderer>().enabled = true;
            ALL.pom_obj.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = true;
            if (PlayerPrefs.GetInt("SECRET WORLD COUNTER") >= secret_world_unlocked_index)
            {
                ALL.pom_obj.transform.Find("lvl").GetComponent<MeshRenderer>().enabled = false;
                ALL.pom_obj.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = false;
                ALL.pom_obj.transform.Find("action").GetComponent<SpriteRenderer>().sprite = null;
            }
        }
        world_pos_index++;
        // Every tile is recorded so the next rebuild can destroy it and Update can count it.
        obj_to_destroy.Add(ALL.pom_obj);
    }
}
