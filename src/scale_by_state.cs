/*
 * Eases local scale towards list_of_scales[state] each physics step. A state of -1 means idle. A
 * state change re-shows sprites, restores the position and resets the speed. Scales below 0.02 can
 * hide the sprites or park the object at 1000.
 */
using UnityEngine;

public class scale_by_state : MonoBehaviour
{
	public int state=-1;
	/// <summary>
	/// Starts different from any real state, so the first real state counts as a change.
	/// </summary>
	int old_state = -2;

	private float default_speed;
	public float speed = 25;

	public bool turn_off_SR_when_too_small = false;
	public bool move_away_when_too_small = false;

	public bool move_away_at_start = false;


	Vector3 default_pos;
	public Vector3[] list_of_scales;
	public int delayed_time=0;
	int delayed_time2=0;

	public bool hide_faster_and_faster;

	void Awake()
	{

		default_speed = speed;
		default_pos = transform.localPosition;

		// Parsed as (move_away_when_too_small and scale below 0.02) or move_away_at_start.
		if (move_away_when_too_small && transform.localScale.x < 0.02f || move_away_at_start) {
			transform.localPosition = Vector3.one * 1000;
			if (move_away_at_start) {
				// Marking the state as already seen stops the first step from restoring
				// default_pos.
				old_state = state;
			}
		}

	}

	public void set_speed(int s)
	{
		// Sets default_speed too, so the new speed survives the reset on each later state change.
		default_speed = s;
		speed = s;
	}

	void FixedUpdate()
	{
		if (state != -1) {
			if (state != old_state) {

				if (turn_off_SR_when_too_small) {
					foreach (SpriteRenderer _sr in transform.GetComponentsInChildren<SpriteRenderer>()) {
						_sr.enabled = true;
					}
				}
				if (move_away_when_too_small) {
					transform.localPosition = default_pos;
				}


				old_state = state;
				speed = default_speed;
			}

			// delayed_time is a one-shot request. It is copied into the countdown and cleared, so
			// setting it again restarts the wait.
			if (delayed_time > 0) {
				delayed_time2 = delayed_time;
				delayed_time = 0;
			}

			if (delayed_time2 > 0) {
				delayed_time2--;
			} else if (Vector3.Distance (transform.localScale, list_of_scales [state]) > .01f) {

				// Each step closes 1/(speed+1) of the gap. Easing stops once the gap is within
				// 0.01.
				transform.localScale = (transform.localScale * speed + list_of_scales [state]) / (speed + 1);


				if (hide_faster_and_faster) {
					// Each step shrinks speed by 0.925, so each step takes a larger share of the
					// gap.
					speed *= .925f;
				}

				if (transform.localScale.x < 0.02f) {
					if (turn_off_SR_when_too_small) {
						foreach (SpriteRenderer _sr in transform.GetComponentsInChildren<SpriteRenderer>()) {
							_sr.enabled = false;
						}
						// Hiding also sets the state to idle, which stops further easing.
						state = -1;
					}
					if (move_away_when_too_small) {
						if (state == 0) {
							transform.localPosition = Vector3.one * 1000;//move away
						}
					}
				}
			}
		}

	}





}
