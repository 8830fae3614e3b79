using UnityEngine;

/// <summary>
/// Pulses the object's scale in and out while auto_increase is on. Only the change of its own
/// factor is applied each tick, so other scripts may scale the object at the same time.
/// </summary>
public class Pulzovanie3 : MonoBehaviour {

	public bool auto_increase = true;
	public float rychlost = 0.15f;
	public float amplituda = 0.05f;
	float faza, faktor = 1f;

	void FixedUpdate () {
		if (auto_increase) {
			faza += rychlost;
			float novy_faktor = 1f + amplituda * Mathf.Sin (faza);
			transform.localScale *= novy_faktor / faktor;
			faktor = novy_faktor;
		}
	}
}
