/*
 * Draws a live graph of the "money" PlayerPrefs value against time since reset, adding a point
 * prefab whenever ALL.timer is a multiple of 4. It keeps point count bounded and rescales itself
 * so the plot stays in view. With never_run_out_of_money set, it tops money up by 4000 whenever it
 * falls below 100.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class STATISTIKA : MonoBehaviour
{
    public GameObject bod;
    private float cas;
    private float cas_zaciatku;
    public float a = 500f;
    public float b = 2f;
    public float c = 1f;
    public float aa = 500f;
    public float bb = 2f;
    public float cc = 1f;
    private int pocet_objektov;
    private int pocet_objektov_celkom;
    public int hodnota2 = 1000;
    private Color col = Color.white;
    private List<GameObject> list;
    private int range_y_max;
    public bool never_run_out_of_money;
    private int hodnota;

    private void Awake()
    {
        list = new List<GameObject>();
        reset();
    }

    private void FixedUpdate()
    {
        // cas is measured from cas_zaciatku, which reset sets. reset also zeroes ALL.timer and
        // destroys all existing points.
        cas = Time.time - cas_zaciatku;
        if (ALL.timer % 4f == 0f)
        {
            TESTOVANIE_vykreslena_statistika();
        }
        if (never_run_out_of_money && PlayerPrefs.GetInt("money") < 100)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 4000);
        }
    }

    public void reset()
    {
        for (int i = 0; i < list.Count; i++)
        {
            Destroy(list[i]);
        }
        list = new List<GameObject>();
        cas_zaciatku = Time.time;
        ALL.timer = 0f;
        pocet_objektov = 0;
        pocet_objektov_celkom = 0;
        range_y_max = 1000;
    }

    public void TESTOVANIE_vykreslena_statistika()
    {
        ALL.pom_obj = Instantiate(bod);
        ALL.pom_obj.transform.parent = transform;
        hodnota = PlayerPrefs.GetInt("money");
        range_y_max = Mathf.Max(range_y_max, hodnota);
        // One unit on x is 100 seconds and one unit on y is 1000 money, so 60 s at 2500 gives a
        // point at (0.6, 2.5).
        ALL.pom_obj.transform.localPosition = new Vector3(cas / 100f, hodnota / 1000f, 0f);
        ALL.pom_obj.transform.localScale = Vector3.one * 0.25f;
        ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().text = string.Empty + hodnota;
        ALL.pom_obj.transform.Find("txt").GetComponent<MeshRenderer>().enabled = false;
        // A new random color is rolled whenever the whole-second time is a multiple of 60, so the
        // color changes about once a minute.
        if ((int) cas % 60 == 0)
        {
            col = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f));
        }
        ALL.pom_obj.GetComponent<SpriteRenderer>().color = col;
        list.Add(ALL.pom_obj);
        for (int i = 0; i < list.Count; i++)
        {
            // Moving each point out to the parent and back sets its scale to 0.15 relative to the
            // parent, so points keep their size while this object's own scale stretches.
            list[i].transform.parent = transform.parent;
            list[i].transform.localScale = Vector3.one * 0.15f;
            list[i].transform.parent = transform;
            // Labels show on every (count / 6)-th point, excluding the first. With 30 points,
            // indexes 5, 10, 15, 20 and 25 are labeled; with fewer than 6 points none are.
            if (list.Count / 6 != 0 && i > 0 && i % (list.Count / 6) == 0)
            {
                list[i].transform.Find("txt").GetComponent<MeshRenderer>().enabled = true;
            }
            else
            {
                list[i].transform.Find("txt").GetComponent<MeshRenderer>().enabled = false;
            }
        }
        pocet_objektov++;
        pocet_objektov_celkom++;
        // Above 700 points, 100 are removed at random from indexes 10 to 599 (the int Range
        // excludes 600). This keeps the first 10 and the newest points.
        if (pocet_objektov > 700)
        {
            for (int j = 0; j < 100; j++)
            {
                ALL.pom_obj = list[UnityEngine.Random.Range(10, 600)];
                list.Remove(ALL.pom_obj);
                Destroy(ALL.pom_obj);
                pocet_objektov--;
            }
        }
        // Scale shrinks as the number of points and the highest money seen grow. With the
        // defaults, 1000 points gives x = 1 + 500·2/1000 = 2, and range_y_max 1000 gives y = 0.1 +
        // 1 = 1.1.
        transform.localScale = new Vector3(1f + a * (b / (pocet_objektov_celkom * c)), 0.1f + aa * (bb / (range_y_max * cc)), 1f);
    }
}
