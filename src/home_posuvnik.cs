/*
 * While the title screen's box collider is enabled, picks this object's goTo2 state from the x
 * position of POSUV_SVETOV each physics step.
 */
using UnityEngine;

public class home_posuvnik : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	
	}
	
	void FixedUpdate ()
    {
        if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled)
        {
            // An x in [-20, -10), such as -15, gives state 0; an x of -10 or more leaves the state
            // unchanged.
            if (GameObject.Find("POSUV_SVETOV").transform.position.x < -10 && GameObject.Find("POSUV_SVETOV").transform.position.x >= -20)
            {
                GetComponent<goTo2>().state = 0;
            }
            else if (GameObject.Find("POSUV_SVETOV").transform.position.x < -20)
            {
                // Below -20, state 1 is set only once the manager's dobeh is within 0.2 of zero.
                if (Mathf.Abs(FindObjectOfType<SLOT_WORLDS_MANAGER>().dobeh) < 0.2f)
                {
                    GetComponent<goTo2>().state = 1;
                }
            }
        }
	
    }
}
