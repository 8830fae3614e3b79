/*
 * On each physics step, moves this object to gt2's first listed position multiplied by m.
 */
using UnityEngine;

public class special_copyGoto : MonoBehaviour {

	public goTo2 gt2;
	public float m=1f;

	// Use this for initialization
	void Start () {

	}

	void FixedUpdate(){
		transform.position = gt2.list_of_pos[0]*m;
	}
}
