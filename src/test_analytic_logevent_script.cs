using UnityEngine;



/// <summary>
/// Has no behaviour: Start and FixedUpdate are empty.
/// </summary>
public class test_analytic_logevent_script : MonoBehaviour {
	// Use this for initialization
	void Start ()
    {	
	}


    void FixedUpdate()
    {
    }

}
