/*
 * Each physics step checks whether a gold or diamond object has come within 2.75 units of a point
 * half a unit below WORLD_MAIN. On arrival it counts the fall in PlayerPrefs, sets a sound flag,
 * sets WORLD's Zemetras time to 20, spawns a reward effect, and calls GameEngine and the
 * background particles. It then clears the tutorial wait and destroys itself.
 */
using UnityEngine;

public class gold_and_dia_fall : MonoBehaviour {

	public bool gold;
	public bool dia;
	Vector3 center;
	float dist;
	float dist2;
	int index;

    void Start () {
		center = ALL.newVector2(GameObject.Find("WORLD_MAIN").transform.position.x,GameObject.Find("WORLD_MAIN").transform.position.y-0.5f);
	}
	
	void FixedUpdate () {
		if(gold && Vector2.Distance(transform.localPosition,center) < 2.75f ){
			// PlayerPrefs.GetInt returns 0 for a missing key, so the first fall stores 1.
			PlayerPrefs.SetInt("gold_asteroid_falled_count",PlayerPrefs.GetInt("gold_asteroid_falled_count") + 1);
			ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_money = true;
			GameObject.Find("WORLD").GetComponent<Zemetras>().time = 20;
			Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX_optimized, transform.position, transform.rotation);
			Camera.main.GetComponent<GameEngine>().gold_asteroid(transform.position);
			ALL.GAMEENGINE_LINK.explo_bg_particles_affect(transform.position);
			
			TUTORIAL_MANAGER.wait_till_next_tutorial = 0;
			
			Camera.main.GetComponent<GameEngine>().FX_TEXT_ADV_VPREDU("+ "+ 2500 ,transform.position);

			Destroy(this.gameObject);
		}
		// If both flags are set, this branch also runs in the same step, because Destroy only
		// takes effect at the end of the frame.
		if(dia && Vector2.Distance(transform.localPosition,center) < 2.75f ){
			PlayerPrefs.SetInt("dia_asteroid_falled_count",PlayerPrefs.GetInt("dia_asteroid_falled_count") + 1);
			ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_dia = true;
			GameObject.Find("WORLD").GetComponent<Zemetras>().time = 20;
			Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX2_blue, transform.position, transform.rotation);
			Camera.main.GetComponent<GameEngine>().dia_asteroid(transform.position);
			ALL.GAMEENGINE_LINK.explo_bg_particles_affect(transform.position);
			
			TUTORIAL_MANAGER.wait_till_next_tutorial = 0;
			
			Destroy(this.gameObject);
		}
	}
}
