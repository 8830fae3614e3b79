/*
 * Scales an object up from start_scale towards end_scale and back. On its own it runs once after a
 * delay and destroys itself. In triggered mode, go_state starts a cycle and setting state to 2
 * shrinks it back.
 */
using UnityEngine;

public class scale_prilet_zapulzovanie_a_odlet : MonoBehaviour
{
	public Vector3 start_scale;
	public Vector3 end_scale;
	Vector3 goto_scale;
	public int time=150;
	public float speed=25;
	public int state;

	public bool trigger_by_state = false;

	public int no_state_time_start_delay = 0;

	void Awake()
	{
		transform.localScale = start_scale;
		goto_scale = end_scale;
	}


	public void go_state()
	{
		state = 1;
		speed = 25f;
		transform.localScale = start_scale;
		goto_scale = end_scale;
	}


	void FixedUpdate()
	{
		if (trigger_by_state == false) {
			if (no_state_time_start_delay <= 0) {
				transform.localScale = (transform.localScale * speed + goto_scale)/(speed+1);

				// With time 150, the object grows for 150 steps. It then heads back to start_scale
				// with speed falling 5% per step, and it is destroyed once time drops below -100,
				// 251 steps after the delay.
				time--;
				if (time <= 0) {
					goto_scale = start_scale;
					speed *= 0.95f;
					if (time < -100) {
						DestroyImmediate (gameObject);
					}
				}
			} else {
				no_state_time_start_delay--;
			}
		} else {
			if (state != 0) {
				transform.localScale = (transform.localScale * speed + goto_scale)/(speed+1);
			}
			if (state == 2) {
				speed *= 0.95f;
				goto_scale = start_scale;
				// From 25, speed falls below 0.1 after about 108 steps. go_state then resets the
				// scale and goal, and state 0 keeps it idle until the next go_state.
				if (speed < .1f) {
					go_state ();
					state = 0;
				}
			}
		}

	}


}
