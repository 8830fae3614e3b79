/*
 * Floats a TextMesh upward each physics step while fading its alpha, then destroys the object once
 * the alpha is nearly zero. A static count of live instances makes fading faster when many exist.
 */
using UnityEngine;

public class UpAndFade : MonoBehaviour {
    public bool ignore_pocet;
    public float move_up = 0.028f;

    bool exists = true;
    public float alpha_multiply = 1;

    void Start()
    {
        c = GetComponent<TextMesh>().color;
        // Starting above the visible maximum of 1 keeps the text opaque at first: at 0.022 per
        // step with multiplier 1, about 52 steps pass before the alpha falls below 1.
        c.a = 2.15f;
        tm = GetComponent<TextMesh>();

        ignore_pocet = GameEngine.ignore_UpAndFade_pocet;

        //vytvoril sa dalsi
        if (!ignore_pocet)
        {
            pocet++;
        }
    }

    /// <summary>
    /// It is shared by all instances, and only changed by those not ignoring it, so the increments
    /// and decrements stay paired.
    /// </summary>
    public static int pocet = 0;

    void FixedUpdate()
    {
        if (exists)
        {
            //ak ich je viac uz zmizaju rychlejsie
            if (pocet > 30)
            {
                // With more than 30 alive, one step drops the alpha below the 0.02 threshold.
                c.a -= 20 * alpha_multiply;
            }
            else 
                if (pocet > 20)
                {
                    c.a -= 2.2f * alpha_multiply;
                }
                else if (pocet > 10)
                {                    
                    c.a -= 0.22f * alpha_multiply;
                }

            transform.position += ALL.newVector3(0f, move_up, 0f);

            c.a -= 0.022f * alpha_multiply;

            tm.color = c;
            if (c.a <= 0.02f)
            {
                if(!ignore_pocet)      pocet--;

                Destroy(this.gameObject);
            }
        }
    }

    Color c;
    TextMesh tm;
}
