using UnityEngine;

/// <summary>
/// Moves its object through list_of_positions, one state a position, each state lasting
/// list_of_state_timer ticks at list_of_positions_SPEED.
/// </summary>
public class FX_CONTINUITY : MonoBehaviour {

	public int state;
	public int timer;
	public int tick_per_fixedupdate = 1;
	public Vector3[] list_of_positions = new Vector3[2];
	public float[] list_of_positions_SPEED = new float[2];
	public int[] list_of_state_timer = new int[2];
}
