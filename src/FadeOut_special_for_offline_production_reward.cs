/*
 * Fades this sprite and its child offline-production text out over time_max fixed steps, then
 * deactivates that reward's main-hangar buttons.
 */
using UnityEngine;

public class FadeOut_special_for_offline_production_reward : MonoBehaviour
{
	SpriteRenderer sr;
	TextMesh tm;
	
	Color farba;
	
	public float time_max = 60;
	float time = -1;
	
	void Start()
	{
		sr = GetComponent<SpriteRenderer>();

		tm = transform.Find("text_offline_production_reward").GetComponent<TextMesh>();
	}
	
	public void START_FADEOUT()
	{
		sr.enabled = true;
		
		time = time_max;
		
		farba = Color.white;
	}
	
	void FixedUpdate()
	{
		time--;
		
		if(time == 0)
		{
			Button.setAllButtonsInMainHangarActive("OFFLINE_PRODUCTION_REWARD", false);

			// On the final step the sprite is set to opaque black and the text to opaque white,
			// rather than being left transparent.
			sr.color = Color.black;
			tm.color = Color.white;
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
