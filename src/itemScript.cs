/*
 * Opens this item's mission when a quick click in the open shop lands on it, unless a static lock
 * blocks it.
 */
using UnityEngine;

public class itemScript : MonoBehaviour
{
	public bool buy_all;

	public static Camera shop_camera;
	public static int unable_to_buy_timer = 0;
	public static bool disable_itemScripty;

	Ray ray;
	RaycastHit hit;


	void Start ()
	{
		// Every instance writes the same static camera, so the last one to start wins.
		shop_camera = GameObject.Find ("shop_camera").GetComponent<Camera> ();
	}


	void Update ()
	{
		if (Shop_HideShow.open && SystemZaznamenaniaKliknutia2.click_down_and_up_fast != Vector2.zero) {
			ray = shop_camera.ScreenPointToRay (Input.mousePosition);
			Physics.Raycast (ray, out hit);

			if (hit.collider != null && hit.collider.gameObject == gameObject) {

				// Either static gate stops the click: a nonzero timer or the disable flag.
				if (unable_to_buy_timer == 0) {
					if (!disable_itemScripty) {
						Button.open_selected_mission (gameObject);
					}	
				}

			}


		}


	}




}
