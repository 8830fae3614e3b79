/*
 * Fades all child text and every child sprite except those named B1 and B2, either out from opaque
 * or in from transparent. START_FADEOUT or START_FADEIN picks the direction and the step count,
 * and upd then advances one step per FixedUpdate. A fade-out ends by deactivating the main-hangar
 * buttons named after this object, while a fade-in activates them when it starts.
 */
using UnityEngine;
using System.Collections.Generic;

public class FadeOut_SPECIAL_GENERIC : MonoBehaviour
{
	/// <summary>
	/// Static and shared, so every instance's upd lowers it by one each step until it reaches zero.
	/// </summary>
	public static int collider_klud = 0;

	List<SpriteRenderer> sr;
	List<TextMesh> tm;
	Color farba;

	public float fade_in_time_max = 60;
	public float fade_out_time_max = 60;
	float time = -1;

	int FADE_TYPE;

	void Start()
	{
		sr = new List<SpriteRenderer>();
		tm = new List<TextMesh>();

        foreach (SpriteRenderer sprite in GetComponentsInChildren<SpriteRenderer>())
        {
            if (sprite.name != "B1" && sprite.name != "B2")
            {
                sr.Add(sprite);
            }
        }
		
		foreach(TextMesh ast in GetComponentsInChildren<TextMesh>())
		{
			tm.Add(ast);
		}
	}

	public void START_FADEOUT()
	{
		FADE_TYPE = 0;

		foreach(SpriteRenderer asr in sr)
		{
			asr.enabled = true;
		}

		time = fade_out_time_max;

		farba = Color.white;
	}

	public void START_FADEIN()
	{
		collider_klud = 15;

		FADE_TYPE = 1;
		
		foreach(SpriteRenderer asr in sr)
		{
			asr.enabled = true;
		}
		
		time = fade_in_time_max;
		
		farba = Color.white;

		Button.setAllButtonsInMainHangarActive(this.name, true);
	}

	void FixedUpdate()
	{
		upd();
	}

	public void upd()
	{
		if(collider_klud > 0) collider_klud--;

		time--;

			if(FADE_TYPE == 0)
			{
				if(time == 0)
				{
					Button.setAllButtonsInMainHangarActive(this.name, false);
				}
				else
					if(time >= 0)
				{
					farba.a = time / fade_out_time_max;
					
					foreach(SpriteRenderer asr in sr)
					{
						asr.color = farba;

						// The sprite named mission_bg is held to a 0.8 alpha cap, so while the
						// fade alpha is above 0.8 it gets white at 0.8 instead.
						if(asr.name == "mission_bg" && farba.a > 0.8)
						{
							Color m = Color.white;
							m.a = 0.8f;

							asr.color = m;
						}
					}
					
					foreach(TextMesh ast in tm)
					{
						ast.color = farba;
					}
				}
			}
			else
			{
				 if(time > 0)
				{
					// With fade_in_time_max 60, the first step gives 1 - 59/60 ≈ 0.017. At time 0
					// nothing is set, so the last alpha applied is 1 - 1/60.
					farba.a = 1 - time / fade_in_time_max;
					
					foreach(SpriteRenderer asr in sr)
					{
						asr.color = farba;
						
						if(asr.name == "mission_bg" && farba.a > 0.8)
						{
							Color m = Color.white;
							m.a = 0.8f;
							
							asr.color = m;
						}
					}
					
					foreach(TextMesh ast in tm)
					{
						ast.color = farba;
					}
				}
			}
	}
}
