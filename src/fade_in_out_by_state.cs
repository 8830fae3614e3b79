/*
 * Fades the alpha of an attached SpriteRenderer and/or TextMesh. State 1 adds speed per physics
 * step up to 1, state 0 subtracts speed × multiply_fadeout down to 0, and other states hold. With
 * speed 0.02 a full fade-in takes 50 steps, and the sprite renderer is disabled while alpha is
 * zero.
 */
using UnityEngine;

public class fade_in_out_by_state : MonoBehaviour {
	
	SpriteRenderer sr;
	TextMesh tm;
	public Color c;
	public int state = -1;
	public float speed=0.02f;
	public float multiply_fadeout = 1;
	
	void Awake () {
		
		refresh_renderer();
	}
	
	/// <summary>
	/// Sets both renderers to alpha zero. When both exist, c ends with the TextMesh's RGB, and that
	/// color is then written to both each step.
	/// </summary>
	public void refresh_renderer(){
		sr = GetComponent<SpriteRenderer>();
		tm = GetComponent<TextMesh>();
		
		if(sr!=null)
			{
			c = sr.color;
			c.a = 0; 
			sr.color = c;
			}
		if(tm!=null)
			{
			c = tm.color;
			c.a = 0; 
			tm.color = c;
			}
			
		if(c.a==0){if(sr!=null){sr.enabled = false;}}
		else{if(sr!=null){sr.enabled = true;}}
	}
	
	void FixedUpdate () {
		
		if(c.a==0){if(sr!=null){sr.enabled = false;}}
		else{if(sr!=null){sr.enabled = true;}}
		
		if(state == 1)
			{	c.a+=speed; if(c.a > 1) {c.a = 1;} }
		if(state == 0)
			{	c.a-=speed*multiply_fadeout; if(c.a < 0) { c.a = 0; 	if(c.a==0){if(sr!=null){sr.enabled = false;}}	else{if(sr!=null){sr.enabled = true;}} } }
			
		if(sr!=null){sr.color = c;}
		if(tm!=null){tm.color = c;}

		if(timeout > 0 ){
			timeout--;
			if(timeout == 0 ){state = 0; }
		}
		
	}
	
	int timeout = -1;
	/// <summary>
	/// Arms a 250-step countdown after which state becomes 0 and the object fades out; -1 means no
	/// countdown is running.
	/// </summary>
	public void player_worldpart_info_state_timeout(){
		timeout = 250;
	}
	
}
