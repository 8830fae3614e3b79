using UnityEngine;

/// <summary>
/// The click of this frame: true in the frame the pointer goes down (mouse button 0, which a
/// touch also presses), for every script that asks in that frame.
/// </summary>
public static class SystemZaznamenaniKliknutia {

	public static bool isCurrentClickClicked () {
		return Input.GetMouseButtonDown (0);
	}

	/// <summary>Screen position of the pointer, in pixels.</summary>
	public static Vector3 zaznamenanyKlikNaNejakejPozicii () {
		return Input.mousePosition;
	}
}
