/*
 * Each physics step copies the parent's SpriteRenderer color onto this object's SpriteRenderer;
 * both renderers are looked up once in Start.
 */
using UnityEngine;

public class copy_sr_color_of_parent : MonoBehaviour {
	SpriteRenderer psr;
	SpriteRenderer sr;
	
	void Start () {
		
		psr = transform.parent.GetComponent<SpriteRenderer>();
		sr = transform.GetComponent<SpriteRenderer>();
	}
	
	void FixedUpdate () {	
		sr.color = psr.color;
	}
}
