/*
 * Each fixed step, every channel moves toward color_to_go by 1/(9 + speed) of the gap. At speed 0,
 * red goes from 0 to 0.111 on the way to 1. speed is multiplied by speed_multiplier every step.
 */
using UnityEngine;

public class SpriteColorGoTo : MonoBehaviour {
	private SpriteRenderer sr;
	private Color c;
	public Color color_to_go;
	public float speed;
	public float speed_multiplier = 1f;
	// Use this for initialization
	void Awake () {
		sr = GetComponent<SpriteRenderer> ();
		c = sr.color;
	}

	void FixedUpdate () {
		speed = speed * speed_multiplier;
		c.r = (c.r * (8+speed) + color_to_go.r) / (9+speed);
		c.g = (c.g * (8+speed) + color_to_go.g) / (9+speed);
		c.b = (c.b * (8+speed) + color_to_go.b) / (9+speed);
		c.a = (c.a * (8+speed) + color_to_go.a) / (9+speed);
		sr.color = c;
	}
}
