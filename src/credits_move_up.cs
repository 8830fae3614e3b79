/*
 * While state is 1, moves the object by speed per frame along the start-to-end direction. It jumps
 * back to start_pos when within 0.1 of end_pos, so it loops until stopped.
 */
using UnityEngine;

public class credits_move_up : MonoBehaviour {
	public Vector3 start_pos;
	public Vector3 end_pos;
	public int state;
	public float speed=0.05f;

	void Start () {	
		this.transform.localPosition = start_pos;
	}
	public void _start(){
		state= 1;
		 // Cancels a stop still pending from _delayed_stop, so restarting within 0.02 seconds
		 // keeps it running.
		 CancelInvoke("_stop");
	}
	public void _delayed_stop(){
		Invoke("_stop",0.02f);
	}
	
	public void _stop(){
		state = 0;
		this.transform.localPosition = start_pos;
		GameObject.Find("button_CANCEL_credits").GetComponent<BoxCollider>().enabled = false;
	}

	void Update () {	
		if(state == 1) {transform.Translate((-start_pos+ end_pos).normalized * speed); if(Vector3.Distance(transform.localPosition,end_pos) < 0.1f) {transform.localPosition= start_pos; }}
	}
}
