/*
 * Waits until the global button cooldown reaches zero, then shows the continue text and removes
 * itself.
 */
using UnityEngine;

public class show_TapToContinue : MonoBehaviour
{

	void Start ()
	{
	}

	void Update ()
	{
		if (Button.min_time_to_press_any_button_again == 0) {
			GetComponent<TextMesh> ().text = "Tap to Continue..";
			// The tag is cleared before the parent's list is reloaded, so the reload sees the
			// object untagged.
			gameObject.tag = "Untagged";
			transform.parent.GetComponent<colorGoTo_all_sprites_inside> ().reload_list (false);
			// Removing only this component makes the change run once and leaves the object in
			// place.
			Destroy (this);
		}
	}
}
