using UnityEngine;

/// <summary>
/// Warp travel between planets.
/// </summary>
public class WARP_MANAGER : MonoBehaviour {

	public static bool current_warp_is_player_planet;

	public GameObject fx_prefab5;

	void Awake () {
		ALL.WARP_MANAGER_LINK = this;
	}
}
