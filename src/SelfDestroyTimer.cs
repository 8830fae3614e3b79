using UnityEngine;

public class SelfDestroyTimer : MonoBehaviour {
	public int odpocet = 100;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		// A countdown of 0 or less never destroys the object.
		if (odpocet > 0) {
			odpocet--;
			if (odpocet == 0) {
				Destroy (gameObject);
				return;
			}
		}
	}//FixedUpdate
}//SelfDestroyTimer
