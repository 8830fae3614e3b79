/*
 * Plays the first clip once, then loops the second by restarting it whenever it stops. Volume
 * fades in from zero by 0.005 per fixed step up to max_volume, which takes 100 steps at 0.5.
 */
using UnityEngine;

public class Soundtrack : MonoBehaviour {
	public AudioClip[] audio_list;
	private AudioSource audio;
	private float pitch = 1;
	public float max_volume=0.5f;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		audio.clip = audio_list [0];
		audio.Play ();
	}

	void Update () {
		if (!audio.isPlaying && audio.isActiveAndEnabled ) {
			if (audio.clip==audio_list[0]) {
				audio.volume = 0f;
			}
			audio.clip = audio_list [1];
			audio.Play ();
		}
	}

	public void FixedUpdate() {
		if (audio.volume < max_volume) {
			audio.volume += 0.005f;
			if (audio.volume > max_volume) {
				audio.volume = max_volume;
			}
		}
	}//FixedUpdate
}
