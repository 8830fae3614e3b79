using UnityEngine;

/// <summary>
/// Earthquake: shakes its object for `time` ticks, less and less, then leaves it where it was.
/// </summary>
public class Zemetras : MonoBehaviour {

	public int time;
	Vector3 miesto;

	void Start () {
		miesto = transform.localPosition;
	}

	void FixedUpdate () {
		if (time > 0) {
			time--;
			transform.localPosition = miesto + ALL.newVector3 (Random.Range (-1f, 1f), Random.Range (-1f, 1f), 0) * time * 0.005f;
		}
	}
}
