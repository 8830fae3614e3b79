/*
 * Orbits a moon child around this object's centre. A tap shows text at the moon. After 2400
 * physics steps the moon fades out, then it explodes together with any big-moon event object. A
 * static counter tracks live instances.
 */
using UnityEngine;

public class moon_circling_around_middle : MonoBehaviour
{
	public float timer;

	Vector3 rot = ALL.newVector3 (0, 0, .3f);
	SpriteRenderer sr;
	RaycastHit hit;
	Color c;
	GameObject moon;
	public GameObject explo;

	/// <summary>
	/// Raised in Awake and lowered only in explode.
	/// </summary>
	static public int counter = 0;

	void Awake()
	{
		moon = transform.Find ("moon").gameObject;
		sr = moon.GetComponent<SpriteRenderer>();
		c = sr.color;
		Instantiate (explo, moon.transform.position, transform.rotation);
		counter++;
	}

	void Update()
	{
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				Physics.Raycast (Camera.main.ScreenPointToRay (SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii ()), out hit, 1000000);

				if (hit.collider != null && hit.collider.gameObject == gameObject) {
					Kliknute ();
				}
			}
		}
	}

	public void Kliknute()
	{
		Camera.main.GetComponent<GameEngine> ().SHOW_TEXT (moon.transform.position, explo!=null, .25f);
	}

	void FixedUpdate()
	{

		// The parent turns 0.3 degrees per step about z, and the moon's angles are then zeroed so
		// it stays upright while it circles.
		gameObject.transform.Rotate(rot);
		moon.transform.eulerAngles = Vector3.zero;

		//odlet
		timer++;
		if (timer > 2400) {
			c.a -= .02f;
			sr.color = c;
			// Once faded out (about 50 steps from full alpha) the moon explodes.
			if (c.a <= 0) {
				// Any object with this name is removed at the moment the moon fades out.
				DestroyImmediate (GameObject.Find ("MicroEVENT_big_moon(Clone)"));
				explode ();
				return;
			}
		}
	}

	public void explode()
	{
		counter--;
		Instantiate (explo, moon.transform.position, transform.rotation);
		DestroyImmediate (gameObject);
	}

}
