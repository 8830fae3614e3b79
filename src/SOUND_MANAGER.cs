/*
 * Plays one-shot sound effects on request: other code sets a public bool flag, and the next
 * physics step clears that flag and plays the matching clip once. Most clips play through this
 * object's AudioSource; the mission win plays through the main camera's. The flags FixedUpdate
 * checks are handled in a fixed order, so several sounds raised together all play in that one
 * step. koleso_rolling instead schedules repeated plays of the rolling clip through Invoke, one
 * second apart.
 */
using UnityEngine;

public class SOUND_MANAGER : MonoBehaviour {

	AudioSource audio;
	public bool soundless=false;
	public bool zvuk_klik=false;
	public bool zvuk_missia_win=false;
	public bool zvuk_koleso_reward_defend=false;
	public bool zvuk_koleso_reward_money=false;
	public bool zvuk_koleso_reward_dia=false;
	public bool zvuk_koleso_reward_event=false;
	public bool zvuk_koleso_rolling=false;

	public bool zvuk_fx_1=false,zvuk_fx_2=false,zvuk_fx_3=false,zvuk_fx_4=false,zvuk_fx_5=false;
	public bool zvuk_fx_6=false,zvuk_fx_7=false,zvuk_fx_8=false,zvuk_fx_9=false,zvuk_fx_10=false;
	public bool zvuk_fx_11=false,zvuk_fx_12=false,zvuk_fx_13=false,zvuk_cards=false;

	public bool zvuk_5items=false,zvuk_fail=false,zvuk_fail2=false,zvuk_line=false,zvuk_wheel=false;
	public bool zvuk_tap1=false,zvuk_tap2=false,zvuk_tap3=false;

	public AudioClip _zvuk_klik;
	public AudioClip _zvuk_missia_win;
	public AudioClip _zvuk_koleso_reward_defend;
	public AudioClip _zvuk_koleso_reward_money;
	public AudioClip _zvuk_koleso_reward_dia;
	public AudioClip _zvuk_koleso_reward_event;
	public AudioClip _zvuk_koleso_rolling;
	public AudioClip _zvuk_fx_1,_zvuk_fx_2,_zvuk_fx_3,_zvuk_fx_4,_zvuk_fx_5;
	public AudioClip _zvuk_fx_6,_zvuk_fx_7,_zvuk_fx_8,_zvuk_fx_9,_zvuk_fx_10;
	public AudioClip _zvuk_fx_11,_zvuk_fx_12,_zvuk_fx_13,_zvuk_cards;
	public AudioClip _zvuk_wheel;
	public AudioClip _zvuk_roulette;
	public AudioClip _zvuk_5items,_zvuk_fail,_zvuk_fail2,_zvuk_line;
	public AudioClip _zvuk_tap1,_zvuk_tap2,_zvuk_tap3;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
	}
	
	void FixedUpdate () {
		// soundless cancels a click raised in the same step and then resets itself, so it silences
		// only that one pending click.
		if (soundless) {
			zvuk_klik = false;
			soundless = false;
		}

		// Both the mission win here and the wheel rolling below also clear zvuk_klik. The click is
		// checked last, so a click raised in the same step is swallowed by either sound.
		if (zvuk_missia_win) {zvuk_missia_win=false;zvuk_klik=false;Camera.main.GetComponent<AudioSource>().PlayOneShot(_zvuk_missia_win, 1F);}
		if (zvuk_koleso_reward_defend) {zvuk_koleso_reward_defend=false;audio.PlayOneShot(_zvuk_koleso_reward_defend, 1F);}
		if (zvuk_koleso_reward_money) {zvuk_koleso_reward_money=false;audio.PlayOneShot(_zvuk_koleso_reward_money, 1F);}
		if (zvuk_koleso_reward_dia) {zvuk_koleso_reward_dia=false;audio.PlayOneShot(_zvuk_koleso_reward_dia, 1F);}
		if (zvuk_koleso_reward_event) {zvuk_koleso_reward_event=false;audio.PlayOneShot(_zvuk_koleso_reward_event, 1F);}
		if (zvuk_koleso_rolling) {zvuk_koleso_rolling=false;zvuk_klik=false;audio.PlayOneShot(_zvuk_koleso_rolling, 0.75F);}
		if (zvuk_fx_1) {zvuk_fx_1=false;audio.PlayOneShot(_zvuk_fx_1, 1F);}
		if (zvuk_fx_2) {zvuk_fx_2=false;audio.PlayOneShot(_zvuk_fx_2, 1F);}
		if (zvuk_fx_3) {zvuk_fx_3=false;audio.PlayOneShot(_zvuk_fx_3, 1F);}
		if (zvuk_fx_4) {zvuk_fx_4=false;audio.PlayOneShot(_zvuk_fx_4, 1F);}
		if (zvuk_fx_5) {zvuk_fx_5=false;audio.PlayOneShot(_zvuk_fx_5, 1F);}
		if (zvuk_fx_6) {zvuk_fx_6=false;audio.PlayOneShot(_zvuk_fx_6, 1F);}
		if (zvuk_fx_7) {zvuk_fx_7=false;audio.PlayOneShot(_zvuk_fx_7, 1F);}
		if (zvuk_fx_8) {zvuk_fx_8=false;audio.PlayOneShot(_zvuk_fx_8, 1F);}
		if (zvuk_fx_9) {zvuk_fx_9=false;audio.PlayOneShot(_zvuk_fx_9, 1F);}
		if (zvuk_fx_10) {zvuk_fx_10=false;audio.PlayOneShot(_zvuk_fx_10, 1F);}
		if (zvuk_fx_11) {zvuk_fx_11=false;audio.PlayOneShot(_zvuk_fx_11, 1F);}
		if (zvuk_fx_12) {zvuk_fx_12=false;audio.PlayOneShot(_zvuk_fx_12, 1F);}
		if (zvuk_fx_13) {zvuk_fx_13=false;audio.PlayOneShot(_zvuk_fx_13, 1F);}
		if (zvuk_klik) {zvuk_klik=false;audio.PlayOneShot(_zvuk_klik, 1F);}
	}//FixedUpdate

	public void koleso_rolling () {
		print (FindObjectOfType<KOLESO_ROTATION_SCRIPT>().rotating_timer);
		// The roll plays once, plus once more for every full 15 units of the wheel's
		// rotating_timer. A timer of 40 gives 1 + 2 = 3 plays, at 0 s, 1 s and 2 s; a timer below
		// 15 gives a single play.
		int pocet_opakovani = 1 + (int)(FindObjectOfType<KOLESO_ROTATION_SCRIPT>().rotating_timer/15);
		for (int i = 0; i < pocet_opakovani; i++) {
			// Invoke calls koleso_rolling2 by its name string, so renaming that method stops these
			// plays.
			Invoke ("koleso_rolling2", i * 1f);
		}
	}

	public void koleso_rolling2 () {
		audio.PlayOneShot(_zvuk_koleso_rolling, 0.75F);
	}
}//SOUND_MANAGER
