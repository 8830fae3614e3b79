using UnityEngine;

/// <summary>
/// Moves its object through list_of_positions, one state a position, each state lasting
/// list_of_state_timer ticks at list_of_positions_SPEED; the last state holds its position, or with
/// destroy_at_end removes the object once its time is over (a turned card).
/// </summary>
public class FX_CONTINUITY : MonoBehaviour {

	public int state;
	public int timer;
	public int tick_per_fixedupdate = 1;
	public Vector3[] list_of_positions = new Vector3[2];
	public float[] list_of_positions_SPEED = new float[2];
	public int[] list_of_state_timer = new int[2];
	public bool destroy_at_end;

	void FixedUpdate () {
		for (int i = 0; i < tick_per_fixedupdate; i++) {
			// Each tick covers 1/(1+speed) of the way, as goTo2 does.
			transform.localPosition = (transform.localPosition * list_of_positions_SPEED[state] + list_of_positions[state]) / (1 + list_of_positions_SPEED[state]);
			timer++;
			if (timer >= list_of_state_timer[state] && state < list_of_positions.Length - 1) {
				timer = 0;
				state++;
			} else if (timer >= list_of_state_timer[state] && destroy_at_end) {
				Destroy (gameObject);
			}
		}
	}
}
