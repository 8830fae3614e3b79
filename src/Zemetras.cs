using UnityEngine;

/// <summary>
/// Earthquake: shakes its object for `time` ticks.
/// </summary>
public class Zemetras : MonoBehaviour {

	public int time;
}
