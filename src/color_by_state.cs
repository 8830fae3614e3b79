/*
 * Whenever state changes, eases the SpriteRenderer color toward color_to_go[state] each physics
 * step, keeping speed parts old to one part target. For example, speed 4 closes a fifth of the gap
 * per step. Alpha is capped at alpha_multipier.
 */
using UnityEngine;

public class color_by_state : MonoBehaviour {
	SpriteRenderer sr;
	Color c;
	/// <summary>
	/// Starting at -2 makes the first step always see a change, so the initial state's color is
	/// applied.
	/// </summary>
	int state_old = -2;
	public int state;
	public bool color_change_pending;
	
	public Color[] color_to_go;
	
	public int speed;
	
	
	void Awake () {	
		sr = this.GetComponent<SpriteRenderer>();
		c = sr.color;
		
	}
	
	
	void FixedUpdate () {	
		if(state != state_old){
			color_change_pending = true;
		}
		state_old = state;
		
		if(color_change_pending){
		
		c.r = (c.r*speed + color_to_go[state].r)/(1+speed);
        c.g = (c.g*speed + color_to_go[state].g)/(1+speed);
        c.b = (c.b*speed + color_to_go[state].b)/(1+speed);
        c.a = Mathf.Min( (c.a*speed + color_to_go[state].a)/(1+speed) , alpha_multipier);
		sr.color = c;
		
		// Completion is judged by alpha alone, then the whole color, RGB included, snaps to the
		// target.
		if(Mathf.Abs(sr.color.a - color_to_go[state].a) < 0.01f){
			color_change_pending = false;
			sr.color = color_to_go[state];
		}
		
		}
		
	}
	
	public float alpha_multipier=1;
	
}
