/*
 * Eases the object's rotation back to zero every physics step.
 */
using UnityEngine;

public class koleso_sipka_rotation_scratch : MonoBehaviour
{

	public int speed = 4;

	void Start ()
	{
	}

	void FixedUpdate ()
	{
		if (transform.eulerAngles.magnitude > .05f) {
			if (transform.eulerAngles.z > 180) {
				// Above 180 degrees it aims at 359.99 instead of 0, so it moves forward to the
				// wrap point rather than turning back. With speed 4, z=100 goes to 80, then 64.
				transform.eulerAngles = (transform.eulerAngles * speed + ALL.newVector3 (0, 0, 359.99f)) / (speed + 1);
			} else {
				transform.eulerAngles = (transform.eulerAngles * speed + Vector3.zero) / (speed + 1);
			}
		}
	}






}
