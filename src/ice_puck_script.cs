/*
 * Runs a tappable, swipeable ice puck. Each tap on it costs one health point and starts a short
 * shake around its spawn position. A touch that begins on the puck and then drags outward from the
 * screen centre launches it away. It explodes after 35 taps, once its step timer passes 3000, or
 * sooner when launched, and a static counter tracks how many pucks are alive.
 */
using UnityEngine;

public class ice_puck_script : MonoBehaviour
{
	public float timer;
	RaycastHit hit;
	Color c;

	/// <summary>
	/// Counts live pucks: raised in Awake and lowered only in explode.
	/// </summary>
	static public int ice_on_scene_counter = 0;
	public int health = 35;

	public GameObject explo;
	public float zemetrasenie_timer = 0f;

	public int tap_count;

	public Vector3 pos;

	public Vector3 away_vector = Vector3.zero;

	public Vector3 swipe_tap_pos = Vector3.zero;
	Vector3 middle_pos;
	bool start;

	float angle1;
	float angle2;

	void Awake()
	{
		Instantiate (explo, transform.position, transform.rotation);
		pos = transform.position;
		middle_pos = ALL.newVector3 (Screen.width / 2, Screen.height / 2, 0);
		ice_on_scene_counter++;
	}

	void Update()
	{
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				Physics.Raycast (Camera.main.ScreenPointToRay (SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii ()), out hit, 1000000);

				if (hit.collider != null && hit.collider.gameObject == gameObject) {
					start = true;
					Kliknutie ();
				}
			}



			if (touch.phase == TouchPhase.Moved) {
				if (start) {
					Physics.Raycast (Camera.main.ScreenPointToRay (SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii ()), out hit, 1000000);
					if (hit.collider != null && hit.collider.gameObject == gameObject) {
						// The first move sample on the puck becomes the swipe's reference point
						// and angle; it is cleared again after a launch.
						if (swipe_tap_pos == Vector3.zero) {
							swipe_tap_pos = Input.mousePosition;
							angle1 = Vector3.Angle (middle_pos, swipe_tap_pos);
						}

						angle2 = Vector3.Angle (middle_pos, Input.mousePosition);


						// A launch needs the current point to be more than 20 pixels further from
						// the screen centre than the reference point, and the two angles to differ
						// by under 15 degrees. Both angles are measured from the screen origin.
						if (Vector3.Distance (middle_pos, swipe_tap_pos) < Vector3.Distance (middle_pos, Input.mousePosition) - 20) {
							if (Mathf.Abs (Mathf.DeltaAngle (angle1, angle2)) < 15) {
								Instantiate (explo, transform.position, transform.rotation);
								// The puck then moves 0.2 units per physics step, pointing from
								// the screen centre towards the touch.
								away_vector = (Input.mousePosition - middle_pos).normalized * .2f;
								zemetrasenie_timer = 0;
								start = false;
								swipe_tap_pos = Vector3.zero;
							}
						}
					}
				}
			}
		}
	}

	public void Kliknutie()
	{
		health--;
		zemetrasenie_timer = 40;
		tap_count++;
		// With health 35, the hint shows on taps 8, 16, 24 and 32.
		if (tap_count % 8 == 0) {
			Camera.main.GetComponent<GameEngine> ().FX_TEXT_ADV ("Swipe it away..");
		}
	}


	void FixedUpdate()
	{
		timer++;

		if (timer > 3000 || health <= 0) {
			explode ();
			return;
		}

		if (away_vector != Vector3.zero) {
			transform.position += away_vector;
			// A launched puck ages 16 steps per physics step, so it explodes after about 188
			// steps.
			timer += 15;
		}


		// A puck swiped away no longer shakes, so a tap on it in flight leaves it flying.
		if (zemetrasenie_timer > 0 && away_vector == Vector3.zero) {
			zemetrasenie_timer--;
			// The puck jumps to a new random offset of up to 0.035 on x and y every fourth step of
			// the 40-step shake, and returns to its spawn position when the shake ends.
			if (zemetrasenie_timer % 4 == 0) {
				transform.position = pos +  ALL.newVector3 (Random.Range (-.035f, .035f), Random.Range (-.035f, .035f), 0);
			}
			if (zemetrasenie_timer == 0) {
				transform.position = pos;
			}

		}
	}

	public void explode()
	{
		ice_on_scene_counter--;
		Instantiate (explo, transform.position, transform.rotation);
		DestroyImmediate (gameObject);
	}

}
