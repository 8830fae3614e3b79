using UnityEngine;

/// <summary>
/// Earthquake: shakes its object for `time` ticks, then puts it back.
/// </summary>
public class Zemetras : MonoBehaviour {

	public int time;
	Vector3 posun;

	void FixedUpdate () {
		transform.localPosition -= posun;
		posun = Vector3.zero;
		if (time > 0) {
			time--;
			posun = new Vector3 (Random.Range (-0.1f, 0.1f), Random.Range (-0.1f, 0.1f), 0f);
			transform.localPosition += posun;
		}
	}
}
