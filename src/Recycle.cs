using UnityEngine;

public class Recycle : MonoBehaviour 
{
    // Use this for initialization
    void Start()
    {

    }
	
    void FixedUpdate()
    {
        tick();

    }

	public void tick () 
    {
        //PADANIE itemov
        if (transform.position.y < -2.5)
        {
            // Items fall only while they are already below -2.5. Items above that line never move
            // here.
            this.transform.Translate(0, -0.05f, 0);
        }
        //CYKLICKÉ RECYCLE DEACTIVACIA itemu
        if (transform.position.y < -4.5)
        {
            // Below -4.5 the item is added to the pool and this script is disabled so it stops
            // ticking. The GameObject itself stays active.
            SLOTS.item_pooling.Add(this.gameObject);
            this.enabled = false;
        }
        
	}
}
