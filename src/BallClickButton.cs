using UnityEngine;

/// <summary>
/// A tappable object of an event (rainbow clouds, honey, nature) or of a spell; the static counts tell how many of
/// each kind are alive. Its Button (isBall) marks a tap in triggered; each tap takes one health and at none the
/// object bursts. timeToLive counts fixed ticks; at 0 it bursts too.
/// </summary>
public class BallClickButton : MonoBehaviour {

	public static int oblak_count;
	public static int rainbow_count;
	public static int honey_count;
	public static int nature_count;

	public bool oblak;
	public bool oblak_big;
	public bool rainbow;
	public bool honey;
	public bool nature;
	public bool nature_ruza;
	// A spell's ball pays one diamond when it is tapped away.
	public bool diamond;

	public int health = 1;
	public int timeToLive = 1000;
	public GameObject explo_prefab;
	public bool should_end_event;

	void Start () {
		GetComponent<Button> ().isBall = true;
		spocitaj (1);
	}

	void Update () {
		if (GetComponent<Button> ().triggered) {
			GetComponent<Button> ().setTriggered (false);
			klik ();
		}
	}

	public void klik () {
		health--;
		if (health <= 0) {
			explode (true);
		}
	}

	void FixedUpdate () {
		timeToLive--;
		if (timeToLive <= 0) {
			explode (false);
		}
	}

	void spocitaj (int n) {
		if (oblak || oblak_big) { oblak_count += n; }
		if (rainbow) { rainbow_count += n; }
		if (honey) { honey_count += n; }
		if (nature || nature_ruza) { nature_count += n; }
	}

	public void explode (bool tapnute) {
		if (explo_prefab != null) {
			Instantiate (explo_prefab, transform.position, transform.rotation);
		}
		spocitaj (-1);
		if (tapnute) {
			// Every object tapped away charges the three spells.
			ALL.GAMEENGINE_LINK.ORANGE_spell_pointer++;
			ALL.GAMEENGINE_LINK.BLUE_spell_pointer++;
			ALL.GAMEENGINE_LINK.WHITE_BLUE_spell_pointer++;
			if (diamond) {
				GameObject d = (GameObject)Instantiate (ALL.GAMEENGINE_LINK.dia_fx_prefab, ALL.newVector3 (transform.position.x, transform.position.y, -80), new Quaternion ());
				d.GetComponent<TWEENER> ().dia_increase = 1;
			}
			// The rainbow tapped away ends its event; the last honey tapped away ends the honey event.
			if (should_end_event) {
				ALL.GAMEENGINE_LINK.end_event = true;
			}
			if (honey && honey_count == 0 && GameEngine.prebiehajuci_event == "event1") {
				ALL.GAMEENGINE_LINK.delay_honey_end ();
			}
		}
		DestroyImmediate (gameObject);
	}
}
