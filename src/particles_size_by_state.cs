/*
 * After an optional delay, eases the particle renderer's max particle size towards the value
 * chosen by state.
 */
using UnityEngine;

public class particles_size_by_state : MonoBehaviour
{
	public int state;
	public int delay;
	public float[] list_of_pos;
	ParticleSystemRenderer ps;
	public int speed = 25;

	void Start()
	{
		ps = GetComponent<ParticleSystemRenderer> ();
	}

	void FixedUpdate()
	{
		if (delay > 0) {
			delay--;
		} else if (ps.maxParticleSize < list_of_pos [state]) {
			// It grows ten times slower than it shrinks. With speed 25, a growing size closes
			// 1/251 of the gap per step, and a shrinking one closes 1/26.
			ps.maxParticleSize = (ps.maxParticleSize * speed * 10f + list_of_pos [state]) / (speed * 10 + 1);
		} else {
			ps.maxParticleSize = (ps.maxParticleSize * speed + list_of_pos [state]) / (speed + 1);
		}
	}
}
