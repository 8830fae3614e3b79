using UnityEngine;

/// <summary>
/// The expiry countdown of a bazaar item.
/// </summary>
public class BazzarItem_TimeCheck : MonoBehaviour {

	public int total_time_to_expire;

	public void _Start () {
	}
}
