/*
 * Slides an arrow back and forth along a line through its start position. The line is tilted by
 * the arrow's z angle and scaled by the sibling "path". The arrow runs towards one end, jumps back
 * to the other and repeats, fading out near the finish and back in near the start through
 * color_by_state.
 */
using System.Collections.Generic;
using UnityEngine;

public class nebula_sipky_autoGoTo : MonoBehaviour
{
	int state;
	public int speed = 100;
	List<Vector3> list_of_pos;

	float max_distance;

	void Start()
	{
		list_of_pos = new List<Vector3> ();
		// The two endpoints sit 0.7 times the path's x scale from the start, one each way along
		// (sin z, −cos z). With a path scale of 1 they are 1.4 apart.
		list_of_pos.Add(ALL.newVector3(transform.localPosition.x + Mathf.Sin (transform.eulerAngles.z / 180f * Mathf.PI) * transform.parent.Find("path").transform.localScale.x*.7f,
			transform.localPosition.y - Mathf.Cos(transform.eulerAngles.z / 180f * Mathf.PI)*transform.parent.Find("path").transform.localScale.x*.7f,
			transform.localPosition.z));

		list_of_pos.Add(ALL.newVector3(transform.localPosition.x - Mathf.Sin (transform.eulerAngles.z / 180f * Mathf.PI) * transform.parent.Find("path").transform.localScale.x*.7f,
				transform.localPosition.y + Mathf.Cos(transform.eulerAngles.z / 180f * Mathf.PI)*transform.parent.Find("path").transform.localScale.x*.7f,
				transform.localPosition.z));

		max_distance = Vector3.Distance (list_of_pos [0], list_of_pos [1]);
	}

	void FixedUpdate()
	{
		// With speed 100 the arrow moves 0.01 local units per step, so one pass over 1.4 units
		// takes about 140 steps.
		transform.localPosition += - (transform.localPosition - list_of_pos [state]).normalized / speed;
		if (Vector3.Distance (transform.localPosition, list_of_pos [state]) < max_distance*.01f) {
			// state stays 0, so the target is always the first endpoint. On arrival the arrow
			// jumps to the second one.
			state = 0;
			transform.localPosition = list_of_pos [1];
		}

		//fade spriteRenderer
		if (Vector3.Distance (transform.localPosition, list_of_pos [state]) < max_distance*.2f) {
			//fade away
			GetComponent<color_by_state>().alpha_multipier *= .9f;
			GetComponent<color_by_state>().color_change_pending = true;
		} else if (Vector3.Distance (transform.localPosition, list_of_pos [state]) > .7f * max_distance) {
			GetComponent<color_by_state>().alpha_multipier *= 1.1f;
			GetComponent<color_by_state>().color_change_pending = true;
			if (GetComponent<color_by_state>().alpha_multipier > 1f) {
				GetComponent<color_by_state>().alpha_multipier = 1;
			}
		}
	}


}
