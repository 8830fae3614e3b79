/*
 * Dims the world's background sprites toward color_to_go while switched on, and fades them back to
 * their original colors after it is switched off. Start caches the renderers of WORLD and their
 * starting colors; FixedUpdate then eases every cached color a little each tick. A countdown keeps
 * the easing running for 100 ticks after the switch turns off, and a final snap lands colors
 * exactly on their goal.
 */
using UnityEngine;
using System.Collections.Generic;

public class VsetkoStmavovac : MonoBehaviour
{
    void Start()
    {
        c = Color.white;
        c2 = Color.white;

        // speed2 copies speed once at Start, so later changes to speed have no effect.
        speed2 = speed;

        set_special_object(GameObject.Find("WORLD"));        
    }

    Color c,c2;
    public Color color_to_go;

    public int speed=40;
    public bool finished_whitening=true;

    int speed2;

    public bool zapni;
    public bool zapni_old;
    public GameObject ignore_object;

    List<SpriteRenderer> special_object_sprites;
    List<Color> special_object_sprites_colors;
    List<Color> special_object_sprites_colors2;
    public bool finished_dimming;

    public void add_obj_to_target_stmavovanie(GameObject o)
    {
        zapni = true;
        ignore_object = o;
    }
    
    List<SpriteRenderer> special_object_sprites2;
    List<Color> special_object_sprites2_colors;

    public bool ignorni_special;

    /// <summary>
    /// Caches two groups with their current colors as the restore targets: every sprite under
    /// bg_13_special, along with a half-alpha copy used as its dimmed goal, and twelve background
    /// renderers.
    /// </summary>
    public void set_special_object(GameObject obj)
    {
        special_object_sprites = new List<SpriteRenderer>();
        special_object_sprites_colors = new List<Color>();
        special_object_sprites_colors2 = new List<Color>();

        if (obj.transform.Find("bg_13_special") != null)
        {

            foreach (SpriteRenderer s in obj.transform.Find("bg_13_special").GetComponentsInChildren<SpriteRenderer>())
            {
                special_object_sprites.Add(s);
                special_object_sprites_colors.Add(s.color);
                ALL.pom_color = s.color;
                ALL.pom_color.a *= 0.5f;
                special_object_sprites_colors2.Add(ALL.pom_color);
            }
        }
        special_object_sprites2 = new List<SpriteRenderer>();
        special_object_sprites2_colors = new List<Color>();

        // bg_1 to bg_6 are direct children of obj, and bg_7 to bg_12 sit under bg_1 to bg_6 (bg_7
        // under bg_1), giving twelve entries in a fixed order that matches the color list.
        for (int i = 1; i < 13; i++)
        {
            if (i <= 6)
            {
                special_object_sprites2.Add(obj.transform.Find("bg_" + i).GetComponent<SpriteRenderer>());
                special_object_sprites2_colors.Add(obj.transform.Find("bg_" + i).GetComponent<SpriteRenderer>().color);
            }
            else
            {
                special_object_sprites2.Add(obj.transform.Find("bg_" + (i - 6)).Find("bg_" + i).GetComponent<SpriteRenderer>());
                special_object_sprites2_colors.Add(obj.transform.Find("bg_" + (i - 6)).Find("bg_" + i).GetComponent<SpriteRenderer>().color);

            }
        }
    }

    public int doslo_ku_zmene;

    void FixedUpdate()
    {
        // The countdown is reset to 100 whenever the switch flips or stays on, so easing continues
        // for 100 ticks after it turns off.
        if (zapni != zapni_old)
        {
            doslo_ku_zmene = 100;
        }

        if(zapni==true)
        {
            doslo_ku_zmene = 100;
            
        }

        zapni_old = zapni;
        if (doslo_ku_zmene > 0)
        {
            doslo_ku_zmene--;
            // c closes 1/(1+speed2) of its gap to color_to_go each tick, which is 1/41 with the
            // default speed of 40.
            c.r = ((c.r * speed2) + color_to_go.r) / (1 + speed2);
            c.g = ((c.g * speed2) + color_to_go.g) / (1 + speed2);
            c.b = ((c.b * speed2) + color_to_go.b) / (1 + speed2);

            
            for (int i = 0; i < special_object_sprites2.Count; i++)
            {

                // The object passed to add_obj_to_target_stmavovanie is left out of dimming and
                // eases back to its own original color instead.
                if (zapni == true && special_object_sprites2[i].gameObject != ignore_object)
                {
                    special_object_sprites2[i].color = ((special_object_sprites2[i].color * 9) + c) / 10;
                    if (doslo_ku_zmene == 0)
                    {
                        if (Mathf.Abs(special_object_sprites2[i].color.r - c.r) < 0.001f)
                        {
                            special_object_sprites2[i].color = c;
                            zapni = false;
                        }
                    }
                }
                else
                {

                    // Each tick removes 10% of the gap, so after the 100-tick countdown about
                    // 0.9^100 ≈ 0.00003 of it remains, and the snap below then sets the exact
                    // color.
                    special_object_sprites2[i].color = ((special_object_sprites2[i].color * 9) + special_object_sprites2_colors[i]) / 10;
                    if (doslo_ku_zmene == 0)
                    {
                        if (Mathf.Abs(special_object_sprites2[i].color.r - special_object_sprites2_colors[i].r) < 0.001f)
                        {
                            special_object_sprites2[i].color = special_object_sprites2_colors[i];
                        }
                    }
                }
            }

            // Setting ignorni_special leaves the bg_13_special sprites untouched.
            if (ignorni_special == false)
            {

                for (int i = 0; i < special_object_sprites.Count; i++)
                {
                    // While dimmed, these sprites aim for their own colors at half alpha rather
                    // than for c, and they snap with a looser 0.01 tolerance.
                    c2 = special_object_sprites_colors2[i];


                    if (zapni == true)
                    {
                        special_object_sprites[i].color = ((special_object_sprites[i].color * 9) + c2) / 10;

                        if (doslo_ku_zmene == 0)
                        {
                            if (Mathf.Abs(special_object_sprites[i].color.r - c2.r) < 0.01f)
                            {
                                special_object_sprites[i].color = c2;
                            }
                        }
                    }
                    else
                    {
                        special_object_sprites[i].color = ((special_object_sprites[i].color * 9) + special_object_sprites_colors[i]) / 10;

                        if (doslo_ku_zmene == 0)
                        {
                            if (Mathf.Abs(special_object_sprites[i].color.r - special_object_sprites_colors[i].r) < 0.01f)
                            {
                                special_object_sprites[i].color = special_object_sprites_colors[i];
                            }
                        }
                    }
                }
            }
        }
    }
}
