using UnityEngine;

/// <summary>
/// Press, hold and release of the pointer (mouse button 0, which a touch also presses), recorded
/// once a frame on the first read (SLOTS.Update reads every frame), so every script sees the same
/// values in that frame.
/// click_down_and_up_fast is the release position of a quick tap that did not move, else zero.
/// </summary>
public static class SystemZaznamenaniaKliknutia2 {

	public static int max_ticks_fast_click = 15;
	public static float max_move_fast_click = 20f;

	static int frame = -1;
	static bool _klik_down, _klik_first, _klik_up;
	static Vector2 _myPosition, _click_down_and_up_fast, down_position;
	static int _click_down_and_up_fast_timer;

	public static void zaznamenaj () {
		if (frame == Time.frameCount) {
			return;
		}
		frame = Time.frameCount;
		_klik_first = Input.GetMouseButtonDown (0);
		_klik_down = Input.GetMouseButton (0);
		_klik_up = Input.GetMouseButtonUp (0);
		_myPosition = _klik_down || _klik_up ? (Vector2)Input.mousePosition : Vector2.zero;
		_click_down_and_up_fast = Vector2.zero;
		if (_klik_first) {
			_click_down_and_up_fast_timer = 0;
			down_position = _myPosition;
		}
		if (_klik_down) {
			_click_down_and_up_fast_timer++;
		}
		if (_klik_up && _click_down_and_up_fast_timer <= max_ticks_fast_click && Vector2.Distance (down_position, _myPosition) <= max_move_fast_click) {
			_click_down_and_up_fast = _myPosition;
		}
	}

	public static bool klik_first { get { zaznamenaj (); return _klik_first; } }
	public static bool klik_down { get { zaznamenaj (); return _klik_down; } }
	public static bool klik_up { get { zaznamenaj (); return _klik_up; } }
	public static Vector2 myPosition { get { zaznamenaj (); return _myPosition; } }
	public static Vector2 click_down_and_up_fast {
		get { zaznamenaj (); return _click_down_and_up_fast; }
		set { zaznamenaj (); _click_down_and_up_fast = value; }
	}
	public static int click_down_and_up_fast_timer {
		get { zaznamenaj (); return _click_down_and_up_fast_timer; }
		set { zaznamenaj (); _click_down_and_up_fast_timer = value; }
	}
}
