/*
 * Runs a rotating bonus food that shows a random sprite. Each tap shrinks the food. It bursts on
 * the third tap, or after it has faded out following 700 physics steps.
 */
using UnityEngine;

public class microBONUS_food_circling : MonoBehaviour
{
	public float timer;

	public Sprite[] food;
	SpriteRenderer sr;
	RaycastHit hit;
	Color c;
	GameObject fd;
	int index_level;
	public GameObject explo;
	GameObject inner_obj;

	Vector3 rot = ALL.newVector3 (0, 0, .3f);

	public bool rotation_enabled = true;
	public float health = 2;

	/// <summary>
	/// A running total shared by all instances: it grows 0.3 for each step each instance spends
	/// rotating.
	/// </summary>
	public static float rot_global;

	/// <summary>
	/// Lowered once per burst here.
	/// </summary>
	public static int poc_global;

	void Start()
	{
		// fd and inner_obj both refer to the same "Food" child.
		fd = transform.Find ("Food").gameObject;
		sr = fd.GetComponent<SpriteRenderer> ();
		index_level = Random.Range (0, food.Length);
		sr.sprite = food [index_level];
		c = sr.color;
		inner_obj = transform.Find ("Food").gameObject;
		Instantiate (explo, fd.transform.position, transform.rotation);
	}

	void Update()
	{
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				Physics.Raycast (Camera.main.ScreenPointToRay (SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii ()), out hit, 1000000);

				if (hit.collider != null && hit.collider.gameObject == gameObject) {
					jedloKliknute ();
				}
			}
		}
	}

	public void jedloKliknute()
	{
		// With health 2, taps one and two shrink the food by 0.8 each, and the third tap brings
		// health to -1 and bursts it.
		health--;

		if (health >= 0) {
			if (inner_obj != null) {
			}
		} else {
			explode ();
			return;
		}

		inner_obj.transform.localScale *= .8f;
	}

	void FixedUpdate()
	{
		if (rotation_enabled) {
			gameObject.transform.Rotate (rot);
			rot_global += rot.z;
			// Cancels the parent's spin on the child, so the food sprite stays upright.
			fd.transform.eulerAngles = Vector3.zero;
		}



		//odlet
		timer++;
		// Fading starts after 700 steps; once faded out (about 50 steps from full alpha) the
		// food bursts.
		if (timer > 700) {
			c.a -= .02f;
			sr.color = c;
			if (c.a <= 0) {
				explode ();
			}
		}

	}


	public void explode()
	{
		Instantiate (explo, fd.transform.position, transform.rotation);
		poc_global--;
		DestroyImmediate (gameObject);
	}


}
