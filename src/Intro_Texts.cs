/*
 * Moves its object up by up_speed every physics step, and when to_fade_out_counter counts down
 * from a positive value to zero it fades all inner sprites to ALL.COLOR_WHITE_EMPTY.
 */
using UnityEngine;
using UnityEngine.UI;

public class Intro_Texts : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
     
    }

    public float up_speed;
    public int to_fade_out_counter = 0;
    void FixedUpdate()
    {
        if (to_fade_out_counter > 0)
        {
            to_fade_out_counter--;
            if (to_fade_out_counter == 0)
            {
                this.GetComponent<colorGoTo_all_sprites_inside>().change_color_to(ALL.COLOR_WHITE_EMPTY);
            }
        }

        this.transform.position += ALL.newVector3(0, up_speed, 0);
    }
}
