/*
 * Moves the object named WindZone_1 to the point where a click hits this object, and parks it far
 * away at other times.
 */
using UnityEngine;

public class prst_vs_particles : MonoBehaviour
{
	Ray ray;
	RaycastHit hit;

	void Awake ()
	{
		GameObject.Find ("WindZone_1").transform.position = ALL.newVector3 (1500, 0, 0);
	}

	void Update()
	{
		// While klik_first is false, the zone sits at z 1500. When the ray misses this object, the
		// zone stays where it last was.
		if (SystemZaznamenaniaKliknutia2.klik_first) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Physics.Raycast (ray, out hit);

			if (hit.collider != null && hit.collider.gameObject == gameObject) {
				
				GameObject.Find ("WindZone_1").transform.position = hit.point;
			}
		} else {
			GameObject.Find ("WindZone_1").transform.position = ALL.newVector3 (0, 0, 1500);
		}


	}



}
