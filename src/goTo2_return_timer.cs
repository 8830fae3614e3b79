/*
 * Counts odpocet down once per physics step and, when it reaches zero, sets the sibling goTo2
 * state to 0 once.
 */
using UnityEngine;

public class goTo2_return_timer : MonoBehaviour {

	public int odpocet = 50;


	void Start () {
	}
	
	void FixedUpdate () {	
		if(odpocet > 0 ){
			odpocet -- ;
			if(odpocet == 0 ){ GetComponent<goTo2>().state = 0;}
		}
		
	}
}
