using UnityEngine;

/// <summary>
/// The fall of a tapped asteroid onto the world; enabled while it falls. The tap also switches on the
/// landing script of a grass, gold or diamond asteroid; a plain asteroid lands here and stays on the
/// nearest empty inner place of the world as an asteroid part.
/// </summary>
public class AsteroidFallCollision : MonoBehaviour {

	// Unity sends the tap to the asteroid's scripts while they are off too.
	void OnMouseDown () {
		enabled = true;
		if (GetComponent<TravaFallCollision> () != null) GetComponent<TravaFallCollision> ().enabled = true;
		if (GetComponent<gold_and_dia_fall> () != null) GetComponent<gold_and_dia_fall> ().enabled = true;
	}

	void FixedUpdate () {
		// Falls a tenth of the way to the middle of the world each tick.
		Vector3 center = GameObject.Find ("WORLD_MAIN").transform.position;
		transform.localPosition = (transform.localPosition * 10 + ALL.newVector3 (center.x, center.y, transform.localPosition.z)) / 11;

		if (GetComponent<TravaFallCollision> () != null || GetComponent<gold_and_dia_fall> () != null || Vector2.Distance (transform.localPosition, center) > 6) {
			return;
		}

		int index = -1;
		float dist = 1000000;
		for (int i = 0; i < 6; i++) {
			float dist2 = Vector3.Distance (GameObject.Find ("WORLD").transform.Find ("bg_" + (i + 1)).position, transform.position);
			if (dist2 < dist && PlayerPrefs.GetString ("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i) == "") {
				dist = dist2;
				index = i;
			}
		}
		if (index != -1) {
			BM_MANAGER.set_asteroid_on_index (index);
		}

		Instantiate (ALL.GAMEENGINE_LINK.reward_FX_optimized, transform.position, transform.rotation);
		GameObject.Find ("WORLD").GetComponent<Zemetras> ().time = 20;
		ALL.WORLD_MANAGER_LINK.refresh_current_world_visual ();
		ALL.BM_MANAGER_LINK.refreshni_fazu_hry ();
		ALL.GAMEENGINE_LINK.explo_bg_particles_affect (transform.position);
		TUTORIAL_MANAGER.wait_till_next_tutorial = 0;

		Destroy (gameObject);
	}
}
