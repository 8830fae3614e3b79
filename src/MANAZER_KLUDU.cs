/*
 * Releases queued tutorial prompts only while the player is idle. A click release resets a shared
 * countdown to four seconds' worth of fixed steps. When ALL.timer is a multiple of ALL.fps and the
 * countdown is zero, the head of zoznam is checked; if the main camera's goTo2 state matches, its
 * prefab is spawned and the entry removed. The countdown is rearmed whether or not the entry was
 * handled.
 */
using UnityEngine;
using System.Collections.Generic;
public class MANAZER_KLUDU : MonoBehaviour //co sa udeje na zaklade toho ako je hrac rychly s klikanim
{
    /// <summary>
    /// This field is static, so the countdown is shared by every instance.
    /// </summary>
    static int timer_kludu = 0;
    public static int cas_od_kliku_hraca_behom_ktoreho_nespamovat_sec = 4;

    public static int cas_od_akcie_vyzadovanej_klik_hraca_behom_ktoreho_nespamovat_sec = 10;

    void Awake()
    {
    }
    /// <summary>
    /// This is a queue of prompt keys, and only the first entry is checked each time.
    /// </summary>
    List<string> zoznam = new List<string>();
    public GameObject[] tutorial_prefaby;
    void FixedUpdate()
    {
        if (SystemZaznamenaniaKliknutia2.klik_up)
        {
            timer_kludu = cas_od_kliku_hraca_behom_ktoreho_nespamovat_sec * ALL.fps;
        }

        if (timer_kludu > 0)
        {
            timer_kludu--;
        }


        if (ALL.timer % ALL.fps == 0)   // 1 sekundy
        {
            if (timer_kludu == 0)
            {
                if (zoznam.Count > 0)
                {
                    // The countdown is rearmed before the switch, so an entry that is not ready
                    // waits another four seconds before it is checked again.
                    timer_kludu = cas_od_kliku_hraca_behom_ktoreho_nespamovat_sec * ALL.fps;
                    switch (zoznam[0])
                    {
                        // These cases do nothing and leave their entry at the head, so entries
                        // behind them are not reached.
                        case "rate game":

                            break;
                        case "tutorial prave tlacitko":
                            if (Camera.main.GetComponent<goTo2>().state == 0)
                            {
                                Instantiate(tutorial_prefaby[0]);
                                zoznam.RemoveAt(0);
                            }
                            break;
                        case "tutorial stredne tlacitko":
                            if (Camera.main.GetComponent<goTo2>().state == 0)
                            {
                                Instantiate(tutorial_prefaby[1]);
                                zoznam.RemoveAt(0);
                            }
                            break;
                        case "tutorial lave tlacitko":
                            if (Camera.main.GetComponent<goTo2>().state == 0)
                            {
                                Instantiate(tutorial_prefaby[2]);
                                zoznam.RemoveAt(0);
                            }
                            break;
                        case "tutorial otvorentie purchase":
                            if (Camera.main.GetComponent<goTo2>().state == 0)
                            {
                                Instantiate(tutorial_prefaby[3]);
                                zoznam.RemoveAt(0);
                                // After the purchase prompt the next check comes after one second
                                // instead of four.
                                timer_kludu = 1 * ALL.fps;
                            }
                            break;
                        case "tutorial kupa spinov za dia":
                            // This prompt waits for camera state 4 instead of 0.
                            if (Camera.main.GetComponent<goTo2>().state == 4)
                            {
                                Instantiate(tutorial_prefaby[4]);
                                zoznam.RemoveAt(0);
                            }

                            break;
                        case "tutorial attack":

                            break;
                        case "tutorial defend":

                            break;
                        case "tutorial steal":

                            break;
                        case "tutorial build spaceship":

                            break;
                        case "tutorial colonize":

                            break;
                        case "tutorial space map":

                            break;
                    }
                }
            }
        }
    }
}
