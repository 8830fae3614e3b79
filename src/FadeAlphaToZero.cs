/*
 * Shows a given sprite in a given colour on request, then fades its alpha out over time_max fixed
 * steps and hides the renderer.
 */
using UnityEngine;

public class FadeAlphaToZero : MonoBehaviour
{
	SpriteRenderer sr;

	public Color farba;

	public float time_max = 20;
	float time = -1;

	void Start()
	{
		sr = GetComponent<SpriteRenderer>();
		sr.enabled = false;
	}

	public void START_FADEOUT(Sprite s, Color c)
	{
		sr.enabled = true;

		sr.sprite = s;

		time = time_max;

		farba = c;

		sr.color = farba;
	}

	void FixedUpdate()
	{
		time--;

		if(time == 0)
		{
			sr.enabled = false;
		}
		else
		if(time >= 0)
		{
			// With time_max 20, the first step after the start gives an alpha of 19/20 = 0.95.
			farba.a = time / time_max;
			
			sr.color = farba;
		}
	}
}
