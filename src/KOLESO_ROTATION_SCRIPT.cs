/*
 * Spins its own object toward the angle given to startSpinningToRot. For 75 to 174 fixed steps the
 * step size rrr grows, capped at 15.1721 degrees; after that the object keeps that speed until it
 * is within 10 degrees of endRot. It then eases through one more full turn and calls
 * ALL.SLOTS_LINK.ziskaj_vyhru_ukaz_fx. Every 45 degrees of total travel it sets the rolling sound
 * flag, ticks koleso_sipka and emits sparks.
 */
using UnityEngine;
using System;

public class KOLESO_ROTATION_SCRIPT : MonoBehaviour
{
    public GameObject koleso;
    void Start()
    {
        koleso = this.gameObject;
    }
    public float rotating;
    public bool rotating_going = false;
    public float dotocenie;
    float rotating_min_timer = 75;
    public float rotating_timer;
    public float rrr;
    public float total_rot;
    public int pppc;


    public float endRot = -1;


    public void startSpinningToRot(float _endRot)
    {
        endRot = _endRot;
        rotating_going = true;
        rotating = koleso.transform.eulerAngles.z;
        rotating_timer = rotating_min_timer + UnityEngine.Random.Range(0, 100);
        dotocenie = 0;

        rrr = 5;
        total_rot = 0;
        pppc = 0;
    }

    void FixedUpdate()
    {
        if (rotating_going == true)
        {
            rotating_timer--;

            if (rotating_timer <= 0)
            {
                if (dotocenie != 0)
                {
                    float last_rotating = rotating;
                    // Each step covers one twentieth of the remaining distance, since rrr is 0 by
                    // now. For example, with 360 degrees left the step is 18, then 17.1, and the
                    // spin stops once under 2 degrees remain.
                    rotating += (dotocenie - total_rot) / 20;
                    total_rot += rotating - last_rotating;
                    if (dotocenie - total_rot < 2) // when rotation is now closer to the final rotation by just 2 degree -> ends
                    {
                        rotating_going = false;
                        ALL.SLOTS_LINK.ziskaj_vyhru_ukaz_fx();
                    }
                }
                else
                {
                    if (Mathf.Abs(koleso.transform.eulerAngles.z - endRot) < 10)
                    {
                        dotocenie = total_rot + 360;
                        rrr = 0;
                    }
                }
            }
            else
            {
                rrr += 0.001f;
                rrr *= 1.015f;
                if (rrr > 15.1721f)
                {
                    rrr = 15.1721f;
                }
            }

            rotating += rrr;
            total_rot += rrr;
            koleso.transform.eulerAngles = ALL.newVector3(0, 0, rotating);
            if ((int)(total_rot / 45f) > pppc)
            {
                pppc++;
                ALL.SOUND_MANAGER_LINK.zvuk_koleso_rolling = true;
                GameObject.Find("koleso_sipka").transform.Rotate(ALL.newVector3(0, 0, -10));
                GameObject.Find("FX_koleso_iskrenie").GetComponent<ParticleSystem>().Emit(30);
            }
        }
    }

}
