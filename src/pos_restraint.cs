/*
 * After each frame's updates, clamps the local x position between minx and maxx and zeroes the
 * manager's dobeh whenever it clamps. The y limits are not applied.
 */
using UnityEngine;

public class pos_restraint : MonoBehaviour
{
	public float minx;
	public float miny;
	public float maxx;
	public float maxy;

	void LateUpdate()
	{
		tick ();
	}

	/// <summary>
	/// Public, so it can also be called outside LateUpdate to apply the clamp at once.
	/// </summary>
	public void tick()
	{
		if (transform.localPosition.x < minx) {
			GetComponent<SLOT_WORLDS_MANAGER> ().dobeh = 0;
			transform.localPosition = new Vector3 (minx, transform.localPosition.y, transform.localPosition.z);
		}
		if (transform.localPosition.x > maxx) {
			GetComponent<SLOT_WORLDS_MANAGER> ().dobeh = 0;
			transform.localPosition = new Vector3 (maxx, transform.localPosition.y, transform.localPosition.z);
		}
	}

}
