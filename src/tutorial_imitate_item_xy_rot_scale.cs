using UnityEngine;

/// <summary>
/// Makes a tutorial highlight follow the x, y, rotation and scale of its target, also while a hint
/// has stopped the time.
/// </summary>
public class tutorial_imitate_item_xy_rot_scale : MonoBehaviour {

	public Transform target;

	void Update () {
		if (target != null) {
			tick ();
		}
	}

	public void tick () {
		transform.position = ALL.newVector3 (target.position.x, target.position.y, transform.position.z);
		transform.rotation = target.rotation;
		transform.localScale = target.lossyScale;
	}
}
