using UnityEngine;

/// <summary>
/// Vibrates the device for the given time (the games' vibration requests), through the plug-in's activity.
/// </summary>
public static class Vibration {

	public static void Vibrate (long milliseconds) {
		VibrationActivity.activityObj.Call ("vibrate", milliseconds);
	}
}
