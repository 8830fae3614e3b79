/*
 * Fades this sprite and its child text from opaque white to transparent over time_max fixed steps,
 * then deactivates the main-hangar buttons for the offline returning reward.
 */
using UnityEngine;

public class FadeOutAndDisableAtZeroAlpha : MonoBehaviour
{
	SpriteRenderer sr;
	TextMesh tm;

	Color farba;

	public float time_max = 60;
	public float time = -1;

	void Start()
	{
		sr = GetComponent<SpriteRenderer>();

		tm = transform.Find("text_daily_reward").GetComponent<TextMesh>();
	}

	public void START_FADEOUT()
	{
		sr.enabled = true;
		
		time = time_max;

		farba = Color.white;
	}
	
	void FixedUpdate()
	{
		// Between fades the time stays below zero and keeps falling, so neither branch runs.
		time--;
		
		if(time == 0)
		{
			Button.setAllButtonsInMainHangarActive("OFFLINE_RETURNING_REWARD", false);
		}
		else
		if(time >= 0)
		{
			farba.a = time / time_max;
			
			sr.color = farba;

			tm.color = farba;
		}
	}
}
