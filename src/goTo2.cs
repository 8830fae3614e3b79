/*
 * Each physics step moves the local position 1/(1+speed) of the way toward list_of_pos[state] plus
 * the extra offset; for example, speed 25 closes 1/26. Movement stops once within 0.01. old_state
 * is copied from state at the start of each step, so getOldState reports the state seen by the
 * latest step.
 */
using UnityEngine;

public class goTo2 : MonoBehaviour {

	public Vector3[] list_of_pos;
    public int state;
    private int old_state;
	public int speed = 25;
	
	Vector3 extra_posun;


	public void Awake(){
		extra_posun = Vector3.zero;
	}


	public int getOldState()
    {
        return old_state;
    }

	
	public void nastav_extra_posun(Vector3 v){extra_posun = v;}
	public Vector3 get_extra_posun(){return extra_posun;}
	
	
	void FixedUpdate () {
        if (state != old_state)
        {
            old_state = state;
        }
        if(Vector3.Distance(transform.localPosition,list_of_pos[state] + extra_posun) > 0.01f ) {transform.localPosition = (transform.localPosition * (1*speed) + list_of_pos[state] + extra_posun)/(1+speed);}
	}
}
