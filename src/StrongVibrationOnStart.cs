using UnityEngine;

public class StrongVibrationOnStart : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Only raises the flag; the vibration is carried out by GameEngine.
		GameEngine.tick_strong_vibration = true;
	}//Awake

}//StrongVibrationOnStart
