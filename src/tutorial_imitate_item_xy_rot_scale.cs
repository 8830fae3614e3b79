using UnityEngine;

/// <summary>
/// Makes a tutorial highlight follow the x, y, rotation and scale of its target.
/// </summary>
public class tutorial_imitate_item_xy_rot_scale : MonoBehaviour {

	public Transform target;

	public void tick () {
	}
}
