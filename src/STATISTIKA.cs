using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Debug graph of the coin balance: every 4th tick it plots a point with time on x and money/1000
/// on y. The whole graph is rescaled so it fits.
/// </summary>
public class STATISTIKA : MonoBehaviour
{
    public GameObject bod;
    private float cas;
    private float cas3;
    public float a = 500f;
    public float b = 2f;
    public float c = 1f;
    public float aa = 500f;
    public float bb = 2f;
    public float cc = 1f;
    private int pocet_objektov;
    private int pocet_objektov2;
    public int hodnota2 = 0x3e8;
    private Color col = Color.white;
    private List<GameObject> list;
    private int range_y_max;
    public bool never_run_out_of_money;
    private int hodnota;

    private void Awake()
    {
        this.list = new List<GameObject>();
        this.reset();
    }

    private void FixedUpdate()
    {
        this.cas = Time.time - this.cas3;
        // Exact float modulo. It works because ALL.timer is reset to 0 and assumed to advance in
        // whole steps.
        if ((ALL.timer % 4f) == 0f)
        {
            this.TESTOVANIE_vykreslena_statistika();
        }
        if (this.never_run_out_of_money && (PlayerPrefs.GetInt("money") < 100))
        {
            // Debug top-up: under 100 coins adds 4000.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 0xfa0);
        }
    }

    public void reset()
    {
        for (int i = 0; i < this.list.Count; i++)
        {
            UnityEngine.Object.Destroy(this.list[i]);
        }
        this.list = new List<GameObject>();
        this.cas3 = Time.time;
        ALL.timer = 0f;
        this.pocet_objektov = 0;
        this.pocet_objektov2 = 0;
        this.range_y_max = 0x3e8;
    }

    public void TESTOVANIE_vykreslena_statistika()
    {
        ALL.pom_obj = UnityEngine.Object.Instantiate<GameObject>(this.bod);
        ALL.pom_obj.transform.parent = base.transform;
        this.hodnota = PlayerPrefs.GetInt("money");
        this.range_y_max = Mathf.Max(this.range_y_max, this.hodnota);
        ALL.pom_obj.transform.localPosition = new Vector3(this.cas / 100f, ((float) this.hodnota) / 1000f, 0f);
        ALL.pom_obj.transform.localScale = Vector3.one * 0.25f;
        ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().text = string.Empty + this.hodnota;
        ALL.pom_obj.transform.Find("txt").GetComponent<MeshRenderer>().enabled = false;
        // Picks a new random color whenever the elapsed whole second is a multiple of 60. All
        // points plotted during that second share it.
        if ((((int) this.cas) % 60) == 0)
        {
            this.col = new Color(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f));
        }
        ALL.pom_obj.GetComponent<SpriteRenderer>().color = this.col;
        this.list.Add(ALL.pom_obj);
        for (int i = 0; i < this.list.Count; i++)
        {
            // Reparenting around the scale change sets each point's size relative to this object's
            // parent, not to the stretched graph.
            this.list[i].transform.parent = base.transform.parent;
            this.list[i].transform.localScale = Vector3.one * 0.15f;
            this.list[i].transform.parent = base.transform;
            // Labels about every sixth point, excluding the first. For example, 30 points labels
            // indices 5, 10, 15, 20 and 25.
            if (((this.list.Count / 6) != 0) && ((i > 0) && ((i % (this.list.Count / 6)) == 0)))
            {
                this.list[i].transform.Find("txt").GetComponent<MeshRenderer>().enabled = true;
            }
            else
            {
                this.list[i].transform.Find("txt").GetComponent<MeshRenderer>().enabled = false;
            }
        }
        this.pocet_objektov++;
        this.pocet_objektov2++;
        // Above 700 points, 100 random points are removed from indices 10 to 599, thinning the
        // middle of the graph.
        if (this.pocet_objektov > 700)
        {
            for (int j = 0; j < 100; j++)
            {
                ALL.pom_obj = this.list[UnityEngine.Random.Range(10, 600)];
                this.list.Remove(ALL.pom_obj);
                UnityEngine.Object.Destroy(ALL.pom_obj);
                this.pocet_objektov--;
            }
        }
        // The x scale shrinks as the plot count grows and the y scale shrinks as the peak balance
        // grows. With the defaults, 1000 points gives x = 1 + 500·2/1000 = 2.
        base.transform.localScale = new Vector3(1f + (this.a * (this.b / (this.pocet_objektov2 * this.c))), 0.1f + (this.aa * (this.bb / (this.range_y_max * this.cc))), 1f);
    }
}
