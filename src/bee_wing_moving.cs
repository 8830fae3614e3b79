/*
 * Swings the local Z rotation ±70 degrees, scaled by smer, around the starting angle on a 12-tick
 * cycle. Each physics step closes a quarter of the Euler-angle gap to the current target.
 */
using UnityEngine;

public class bee_wing_moving : MonoBehaviour {

	Vector3 vec;
	Vector3 vec_default;
	int timer;
	public float smer=1;

	void Start () {

		vec_default = this.transform.localRotation.eulerAngles;
		vec = this.transform.localRotation.eulerAngles;
	}
	
	void FixedUpdate () {	
		timer++;
		
		if(timer%12 == 3 ){vec = vec_default +smer* ALL.newVector3(+00,0,-70);}
		else if(timer%12 == 9 ) {vec = vec_default + smer*ALL.newVector3(0,0,+70);}
        else if(timer%12 == 0 || timer%12 == 6 ) { vec = vec_default; }
		
		this.transform.localRotation = Quaternion.Euler((vec+this.transform.localRotation.eulerAngles*3)/4);
	}


}
