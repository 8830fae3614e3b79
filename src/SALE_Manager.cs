/*
 * Picks one of four purchase-shop items to show at a discount, on a schedule kept in PlayerPrefs.
 * Start draws the prices. FixedUpdate runs a check periodically or while O is held. The first
 * check records the start time and schedules the first change. Each later check, once the stored
 * change time has passed, picks a new item with sale_random, redraws through
 * set_sale_by_current_state and schedules the next change.
 */
using UnityEngine;
using System;

public class SALE_Manager : MonoBehaviour
{

    /// <summary>
    /// Check period in seconds, multiplied by ALL.fps in FixedUpdate. With an fps of 50, the check
    /// runs when ALL.timer mod 6000 equals 5.
    /// </summary>
    public static int obnovovacia_frekvencia_sekund = 120;

    /// <summary>
    /// Discount fractions for items 1 to 4 in order. Item 2 at cena2 shows floor(4.99 * 0.75 * 100)
    /// / 100 = 3.74 and -25%.
    /// </summary>
    public static float zlava1 = 0.2f;
    public static float zlava2 = 0.25f;
    public static float zlava3 = 0.3f;
    public static float zlava4 = 0.4f;

    /// <summary>
    /// Full prices of items 1 to 4, drawn with a euro sign and truncated, not rounded, to two
    /// decimals.
    /// </summary>
    public static float cena1 = 1.99f;
    public static float cena2 = 4.99f;
    public static float cena3 = 12.99f;
    public static float cena4 = 24.99f;


    private int fps;
    public int zlava_zacne_najskor_po_kolkych_hodinach;
    /// <summary>
    /// Hours a picked sale lasts. The value is also part of the PlayerPrefs key holding the item,
    /// so changing it reads a different key, which starts at 0 and shows no sale.
    /// </summary>
    public int zlava_bude_trvat_minimalne = 6;

    void Start()
    {
        fps = ALL.fps;
        set_sale_by_current_state();
    }

    void FixedUpdate()
    {
        // Holding the O key forces the check on every tick it is held.
        if (ALL.timer % (obnovovacia_frekvencia_sekund * fps) == 5 || Input.GetKey(KeyCode.O))
        {
            // A stored 10 marks that the schedule has started. Until then, a check only records
            // the start time and sets the first change zlava_zacne_najskor_po_kolkych_hodinach
            // hours ahead, with no sale yet.
            if (PlayerPrefs.GetInt("fist sale") != 10)
            {
                //pr first sale
                PlayerPrefs.SetInt("fist sale", 10);
                PlayerPrefs.SetString("GAMEPLAY START DATETIME", ALL.DATETIME_NOW.ToString());
                ALL.save_date("SALE NEXT DATE OF CHANGE", ALL.DATETIME_NOW.AddHours(zlava_zacne_najskor_po_kolkych_hodinach));

            }else{

                // Positive once the scheduled change time has passed. The stored string is written
                // and parsed back in the invariant culture, whatever the device's culture.
                int time_to_end = (int)(ALL.DATETIME_NOW - System.DateTime.Parse(PlayerPrefs.GetString("SALE NEXT DATE OF CHANGE"), System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds; 
                print("time_to_end " + time_to_end);

                // Once the stored change time has passed, a new item is picked, the buttons are
                // redrawn and the next change is set zlava_bude_trvat_minimalne hours from now,
                // not from the missed time.
                if (time_to_end>0){
                    print("uplynul cas do sale a preto vyberam nahodnu zlavu");
                    ALL.notification_TEXT("SALE in Purchase Shop");
                    PlayerPrefs.SetInt("SALE ITEM OF NEXT " + zlava_bude_trvat_minimalne + " HOURS",sale_random());
                    set_sale_by_current_state();
                    ALL.save_date("SALE NEXT DATE OF CHANGE", ALL.DATETIME_NOW.AddHours(zlava_bude_trvat_minimalne));

                }
            }
        }
    }
    /// <summary>
    /// Returns an item number from 1 to 4, since the upper bound of Range is exclusive, and stores
    /// it under sale_random. With nothing stored, any number is taken. Otherwise up to 50 draws try
    /// for a number different from the stored one; only the final fallback draw may repeat it, and
    /// that draw is not stored.
    /// </summary>
    public int sale_random()
    {
        if (PlayerPrefs.GetInt("sale_random") == 0)
        {
            ALL.pom_int = UnityEngine.Random.Range(1, 5);
            PlayerPrefs.SetInt("sale_random",ALL.pom_int);
            return ALL.pom_int;
        }
        for (int i = 0; i < 50; i++)
        {
            ALL.pom_int = UnityEngine.Random.Range(1, 5);
            if (PlayerPrefs.GetInt("sale_random") != ALL.pom_int)
            {
                PlayerPrefs.SetInt("sale_random", ALL.pom_int);
                return ALL.pom_int;
            }
            PlayerPrefs.SetInt("sale_random", ALL.pom_int);
        }

        return UnityEngine.Random.Range(1, 5);
    }
    public void set_sale_by_current_state()
    {
        // All four buttons first get their full price, so an item that lost its sale returns to
        // normal.
        GameObject.Find("button_purchace_shop_item_1").transform.Find("cena").GetComponent<TextMesh>().text = string.Empty + Mathf.Floor(cena1 * 100f) / 100f + "€";
        GameObject.Find("button_purchace_shop_item_2").transform.Find("cena").GetComponent<TextMesh>().text = string.Empty + Mathf.Floor(cena2 * 100f) / 100f + "€";
        GameObject.Find("button_purchace_shop_item_3").transform.Find("cena").GetComponent<TextMesh>().text = string.Empty + Mathf.Floor(cena3 * 100f) / 100f + "€";
        GameObject.Find("button_purchace_shop_item_4").transform.Find("cena").GetComponent<TextMesh>().text = string.Empty +Mathf.Floor(cena4 * 100f) / 100f + "€";

            // Runs only after the first check and once an item has been picked. Every sale sprite
            // is hidden, then the chosen price is replaced by the discounted price and percentage,
            // and that item's sale sprite is shown. Otherwise the sale sprites are left as they
            // are.
            if (PlayerPrefs.GetInt("fist sale") == 10 && PlayerPrefs.GetInt("SALE ITEM OF NEXT " + zlava_bude_trvat_minimalne + " HOURS") != 0)
            {
                for (int i = 1; i < 5; i++)
                {
                    //reset všetkych sale znaciek
                    GameObject.Find("button_purchace_shop_item_" + i).transform.Find("sale").GetComponent<SpriteRenderer>().enabled = false;
                }
                int sale_item_number = PlayerPrefs.GetInt("SALE ITEM OF NEXT " + zlava_bude_trvat_minimalne + " HOURS");
                if (sale_item_number == 1)
                {
	                GameObject.Find("button_purchace_shop_item_" + sale_item_number).transform.Find("cena").GetComponent<TextMesh>().text = string.Empty+ Mathf.Floor((cena1*(1 - zlava1))*100)/100f +"€\n-" + zlava1*100 +"%";
                } 
                else if (sale_item_number == 2)
                {          
	                GameObject.Find("button_purchace_shop_item_" + sale_item_number).transform.Find("cena").GetComponent<TextMesh>().text = string.Empty+ Mathf.Floor((cena2*(1 - zlava2))*100)/100f +"€\n-" + zlava2*100 +"%";
                } 
                else if (sale_item_number == 3)
                {
	                GameObject.Find("button_purchace_shop_item_" + sale_item_number).transform.Find("cena").GetComponent<TextMesh>().text = string.Empty+ Mathf.Floor((cena3*(1 - zlava3))*100)/100f +"€\n-" + zlava3*100 +"%";
                } 
                 else if (sale_item_number == 4)
                {
	                GameObject.Find("button_purchace_shop_item_" + sale_item_number).transform.Find("cena").GetComponent<TextMesh>().text = string.Empty+ Mathf.Floor((cena4*(1 - zlava4))*100)/100f +"€\n-" + zlava4*100 +"%";
                }       

                GameObject.Find("button_purchace_shop_item_" + sale_item_number).transform.Find("sale").GetComponent<SpriteRenderer>().enabled = true;

            }


    }


}
