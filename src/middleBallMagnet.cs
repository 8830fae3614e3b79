/*
 * Pulls a rigidbody towards a target point each physics step. With linear_speed the force has a
 * constant size of 10 in the xy plane. Otherwise the force grows with the distance. A negative
 * inverse turns the pull into a push.
 */
using UnityEngine;

public class middleBallMagnet : MonoBehaviour
{

	public Vector3 pos = Vector3.zero;
	Vector2 direction_2d;
	Vector3 direction;
	public bool nature;
	private int destroy_timer = 300;
	public bool linear_speed;
	public  float inverse = 1;

	public bool move_out = false;
	public int extra_speed;

	void Awake()
	{
		// A target left at zero becomes the WORLD position; one set in the inspector stays.
		if (pos == Vector3.zero) {
			pos = GameObject.Find ("WORLD").transform.position;
		}
	}



	void FixedUpdate()
	{
		//add force
		if (linear_speed) {

			direction_2d = ALL.newVector2 ((pos - transform.position).x, (pos - transform.position).y).normalized;
			direction = ALL.newVector3 (direction_2d.x, direction_2d.y, 0);

			GetComponent<Rigidbody> ().AddForce (inverse * direction * 10);
		} else {
			GetComponent<Rigidbody> ().AddForce (inverse * (-transform.position + pos));
		}

		//nature
		if (nature) {
			if (BallClickButton.nature_count == 0 || move_out) {
				// The weighted mix is mostly the current position. With pos at zero and
				// extra_speed 0, the force is 8·80/81 times the position, pushing it further out
				// from the origin.
				GetComponent<Rigidbody> ().AddForce (inverse *8 * (transform.position*(80+extra_speed) + pos)/(81+extra_speed));
			} else {
				// While the ball is held, the countdown is pinned at 700. After release it runs
				// the full 700 steps before the ball is destroyed.
				destroy_timer = 700;
			}

			if (destroy_timer > 0) {
				destroy_timer--;
				if (destroy_timer == 0) {
					//destroy
					DestroyImmediate (gameObject);
				}
			}
		}
	}

}
