using UnityEngine;

/// <summary>
/// Vibrates the device for the given time (GameEngine's vibration requests).
/// </summary>
public static class Vibration {

	public static void Vibrate (long milliseconds) {
	}
}
