/*
 * Each physics step, copies the x and y of the target's world position and keeps this object's own
 * z.
 */
using UnityEngine;

public class moveToAbsoluteXY : MonoBehaviour
{
	public Transform obj;

	void Start()
	{
	
	}

	void FixedUpdate()
	{
		if (obj != null) {
			transform.position = ALL.newVector3 (obj.transform.position.x, obj.transform.position.y, transform.position.z);
		}
	}



}
