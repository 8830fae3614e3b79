/*
 * Spins the object by a rate that drifts. The rate eases towards a target, the target may flip
 * sign on a fixed period, and a sine wobble is added to z.
 */
using UnityEngine;

public class rotateThis2 : MonoBehaviour
{
	public Vector3 rot;
	public Vector3 rot2;
	public int counter;
	public int speed = 20;
	public int counter_change_direction = 400;
	int counter_change_direction2;
	public float multi = 1;

	void Start()
	{
		counter_change_direction2 = counter_change_direction;
		rot2 = rot;
	}


	void FixedUpdate()
	{
		counter++;

		// With speed 20, rot closes 1/21 of its gap to rot2 each step.
		rot = (rot * speed + rot2) / (speed +1);

		if (counter_change_direction2 > 0) {
			counter_change_direction2--;
			if (counter_change_direction2 == 0) {
				counter_change_direction2 = counter_change_direction;
				// Every counter_change_direction steps there is a 50% chance the target reverses.
				// If that value is 0 or less, it never reverses.
				if (Random.Range (0, 100) < 50) {
					rot2 *= -1;
				}
			}
		}

		// The counter is a whole step count used as radians, so the wobble jumps around between
		// steps instead of sweeping smoothly.
		rot += ALL.newVector3( 0,0, Mathf.Sin(counter) * multi);

		transform.Rotate (rot);
	}

}
