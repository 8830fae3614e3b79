/*
 * Fades the sprite in while the object is almost still, and fades it out while it moves or sits
 * above y 30.
 */
using UnityEngine;

public class sr_alphashow_when_not_moving : MonoBehaviour
{
	SpriteRenderer sr;
	Color c;

	public Color color_to_go;

	float speed;
	float speed2 = 300f;

	Vector3 old_pos;

	public float speed_limit = .1f;

	void Awake()
	{
		sr = GetComponent<SpriteRenderer> ();
		c = sr.color;
		old_pos = transform.position;
		speed = speed2;
	}


	void FixedUpdate()
	{
		print (speed);

		// Still means it moved less than speed_limit since the last physics step.
		if (Vector3.Magnitude (transform.position - old_pos) < speed_limit) {
			color_to_go.a = 1;
		} else {
			if (color_to_go.a == 1) {
				// When the sprite was fading in and movement starts, speed drops from 300 to 10,
				// so the fade-out begins quickly.
				speed = speed2/30f;
			}
			color_to_go.a = 0;
		}

		if (transform.position.y > 30) {
			color_to_go.a = 0;
		} else {
			// Above y 30 the speed keeps its value. Below, it decays by 0.93 each step, so each
			// fade speeds up over time.
			speed *= .93f;
		}



		// Higher speed means a slower fade. At speed 10, alpha 1 with target 0 becomes 10/11,
		// about 0.91.
		c.a = (c.a * speed + color_to_go.a) / (1 + speed);

		sr.color = c;

		old_pos = transform.position;
	}
}
