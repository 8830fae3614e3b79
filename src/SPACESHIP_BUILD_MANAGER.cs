/*
 * Moves the camera over the spaceship build window from pointer input, and shows the ship's build
 * progress. While disable_timer is zero, Update raycasts from the pointer: a first press on the
 * window parks the info panels and arms dragging, while a drag or a quick tap retargets the camera
 * through click_at. click_at maps a world point into this object's goTo2 target and zooms out, or
 * follows a given transform for one second through click_at2. visualize_ship colours the parts
 * from PlayerPrefs, and zoom_in and zoom_out switch the scale states.
 */
using UnityEngine;

public class SPACESHIP_BUILD_MANAGER : MonoBehaviour {

	/// <summary>
	/// Vector2.zero means there is no reference point: click_at and click_at2 reset it to zero and
	/// click_at3 skips when it is zero, so a real point at the origin counts as none.
	/// </summary>
	public static Vector2 referencny_bod = Vector2.zero;
	/// <summary>
	/// Set by a first press that lands on the window and cleared on release; the camera follows a
	/// drag only while it is set.
	/// </summary>
	public static bool out_clicked = false;
	public static Vector2 pos_old;

	/// <summary>
	/// Counts fixed steps during which Update ignores all input; disable_timer_start sets it to 30
	/// and FixedUpdate counts it down to zero.
	/// </summary>
	public int disable_timer;
	public static Transform _t;

	public Material material_A;
	public Material material_B;

	//shipPartsNames
	public static string[] nazvy_ship_parts = new string[] {
		"spaceship_Energy Reactor",
		"spaceship_Hull Framework",
		"spaceship_Navigation Deck",
		"spaceship_Core Systems",
		"spaceship_Dock Hangar",
		"spaceship_Life Support",
		"spaceship_Warp Engine"
	};

	void Update () {

		if ( disable_timer == 0 ) {
			if ( SystemZaznamenaniaKliknutia2.klik_first && Camera.main.GetComponent<goTo2>().state == 5) {
				ALL.pom_ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast (ALL.pom_ray, out ALL.pom_hit);
				if (ALL.pom_hit.collider != null)
					print (ALL.pom_hit.collider.gameObject);
				if (ALL.pom_hit.collider != null && (ALL.pom_hit.collider.gameObject == GameObject.Find ("ALL_SPACESHIP_WINDOW"))) {
					// Moving the panels to (1000, 1000, 1000) puts them out of view while they
					// stay active, so later GameObject.Find calls still find them.
					GameObject.Find ("spaceship_info").transform.position = Vector3.one*1000;
					GameObject.Find ("spaceship_info_craft").transform.position = Vector3.one*1000;	
					referencny_bod = ALL.pom_hit.point;
					out_clicked = true;
				}
			}
			// This check runs after the first-press check, so a press that sets out_clicked can
			// already drag in the same frame.
			if (out_clicked && SystemZaznamenaniaKliknutia2.klik_down && SystemZaznamenaniaKliknutia2.myPosition != Vector2.zero ) {

				if (SystemZaznamenaniaKliknutia2.myPosition != pos_old ) {
					ALL.pom_ray = Camera.main.ScreenPointToRay (Input.mousePosition);
					Physics.Raycast (ALL.pom_ray, out ALL.pom_hit);
					// A pointer off every collider gives no point, and the camera stays.
					if (ALL.pom_hit.collider != null)
						click_at (ALL.pom_hit.point.x, ALL.pom_hit.point.y);
				}
				pos_old = SystemZaznamenaniaKliknutia2.myPosition;
			}
			// A tap retargets only when it lands on the window itself, while a drag accepts a hit
			// on any collider.
			if (SystemZaznamenaniaKliknutia2.click_down_and_up_fast != Vector2.zero ) {
				ALL.pom_ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				Physics.Raycast (ALL.pom_ray, out ALL.pom_hit);
				if (ALL.pom_hit.collider != null && (ALL.pom_hit.collider.gameObject == GameObject.Find ("ALL_SPACESHIP_WINDOW"))) {
					click_at (ALL.pom_hit.point.x, ALL.pom_hit.point.y);
				}
			}
			if (SystemZaznamenaniaKliknutia2.klik_up) {
				out_clicked = false;
			}
		}
	}//Update

	public void FixedUpdate () {
		if ( disable_timer > 0 )
			disable_timer--;
	}//FixedUpdate

	public void disable_timer_start () {
		disable_timer = 30;
	}

//OUT CLICKED
	public void click_at (float x, float y, Transform t=null) {
		// Maps a world point into camera target space as x' = -(x - 20.07) and y' = -(y - 0.446) /
		// 7. For example, x = 22.07 and y = 7.446 give (-2, -1).
		x = -(x - 2f - 18.07f);
		y = -(y - 0.446f) / 7f;
		CancelInvoke ("click_at2");
		//zaznac krafti
		if (t != null) {
			_t = t;
			// Sixteen retargets spread over one second, bunched early, read _t afresh each time so
			// the camera keeps up while the transform moves.
			Invoke ("click_at2",0.01f);
			Invoke ("click_at2",0.03f);
			Invoke ("click_at2",0.06f);
			Invoke ("click_at2",0.09f);
			Invoke ("click_at2",0.12f);
			Invoke ("click_at2",0.16f);
			Invoke ("click_at2",0.2f);
			Invoke ("click_at2",0.25f);
			Invoke ("click_at2",0.33f);
			Invoke ("click_at2",0.4f);
			Invoke ("click_at2",0.5f);
			Invoke ("click_at2",0.6f);
			Invoke ("click_at2",0.7f);
			Invoke ("click_at2",0.8f);
			Invoke ("click_at2",0.9f);
			Invoke ("click_at2",1f);
		} else {
			GameObject.Find ("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 0;
			referencny_bod = Vector2.zero;
			GetComponent<goTo2>().list_of_pos [0] = ALL.newVector3 (x, y, 0);
			zoom_out ();
		}//ZOOM OUT
	}//click_at

	public void click_at2 () {
		// Calls that are still pending fire while the options are open but change nothing then.
		if (GameEngine.OPTIONS_OPENED) {
			return;
		}
		referencny_bod = Vector2.zero;
		// This uses the same mapping as click_at, except that x is scaled by 4, so a transform at
		// x = 21.07 gives a target x of -4 rather than -1.
		GetComponent<goTo2>().list_of_pos [0] = ALL.newVector3 (-(_t.position.x - 2f - 18.07f) * 4, -(_t.position.y - 0.446f) / 7f, 0f);
	}
//OUT CLICKED	

	public void click_at3 (float x, float y) {
		x = -(x - 2f - 18.07f);
		y = -(y - 0.446f) / 7f;
		if (GameEngine.OPTIONS_OPENED) {
			return;
		}
		// Blends the mapped point into the stored reference at 90 % old and 10 % new, then aims
		// half the mapped point past it. Reference (10, 0) with point (0, 0) gives a new reference
		// of (9, 0) and a target of (9, 0).
		if (referencny_bod != Vector2.zero) {
			referencny_bod = ( referencny_bod*9 + ALL.newVector2(x,y) )/10;
			GetComponent<goTo2>().list_of_pos [0] = ALL.newVector3 (referencny_bod.x, referencny_bod.y, 0f) + ALL.newVector3(x,y,0)*0.5f;
			zoom_out();
		}
	}//click_at3

	/// <summary>
	/// Colours each ship part and enables its craft button. nedokonceny marks a part that still needs
	/// elements; once part 1 needs one, ALL.pom_bool goes false and every later part shows as
	/// unfinished, its button hidden.
	/// </summary>
	public static void visualize_ship(GameObject o) {
		int nedokoncenych = 0;
		bool nedokonceny = false;
		bool tlacidlo_aktivne = false;
		// pom_bool is a shared field on ALL, so it is reset here before the loop uses it as the
		// part-1 gate.
		ALL.pom_bool = true;

		for (int i = 0; i < nazvy_ship_parts.Length; i++) {
			
			ALL.pom_string = PlayerPrefs.GetString (nazvy_ship_parts [i]);
			// Part 0 always takes the finished branch while ALL.pom_bool is still true, whatever
			// its string holds.
			if (ALL.pom_bool == true && (i == 0 || ALL.je_v_stringu_nejaky_element (ALL.pom_string) == false)) {
				print ("XY ");
				nedokonceny = false;
				tlacidlo_aktivne = true;
				if (i == 0) {
					tlacidlo_aktivne = false;
				}
			} else {
				// A part after part 1 that has elements while the gate is still open shows as
				// unfinished but keeps its button. The gate stays open, so the next part with no
				// elements still shows as finished.
				nedokonceny = true;
				if (ALL.pom_bool == false) {
					tlacidlo_aktivne = false;
				} else {
					tlacidlo_aktivne = true;
				}
				if (i == 1 && ALL.je_v_stringu_nejaky_element (ALL.pom_string) == true) {
					ALL.pom_bool = false;
					tlacidlo_aktivne = true;
				}
			}

			if (!nedokonceny) {
				
				o.transform.Find(nazvy_ship_parts [i]).GetComponent<SpriteRenderer> ().material = ALL.SPACESHIP_BUILD_MANAGER_LINK.material_A;
				o.transform.Find(nazvy_ship_parts [i]).GetComponent<SpriteRenderer> ().color = Color.white;
				o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<SpriteRenderer> ().color = ALL.COLOR_WHITE_EMPTY;
			} else {
				nedokoncenych++;
				o.transform.Find(nazvy_ship_parts [i ]).GetComponent<SpriteRenderer> ().material = ALL.SPACESHIP_BUILD_MANAGER_LINK.material_B; 
				o.transform.Find(nazvy_ship_parts [i]).GetComponent<SpriteRenderer> ().color = (ALL.COLOR_WHITE_EMPTY + Color.cyan) / 2;
				print ("TU BUDE KONTROLA KED BUDU NA HRACOVU LOD UTOCIT PIRATI,NEZABUDNUT");
				// A nonzero DAMAGED_ key for the part turns its craft button red instead of white.
				if (PlayerPrefs.GetInt ("DAMAGED_" + nazvy_ship_parts [i]) != 0) {
					o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<SpriteRenderer> ().color = Color.red;
				} else {
					o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<SpriteRenderer> ().color = Color.white;
				}
			}
			if (tlacidlo_aktivne) {
				o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<Button> ().enabled = true;
				o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<SphereCollider> ().enabled = true;
				o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<SpriteRenderer> ().enabled = true;
			} else {
				o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<Button> ().enabled = false;
				o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<SphereCollider> ().enabled = false;
				o.transform.Find(nazvy_ship_parts [i]).transform.Find ("ship_craft_button").GetComponent<SpriteRenderer> ().enabled = false;
			}
		}

		// Nebula travel unlocks only when no part is unfinished.
		if (nedokoncenych == 0) {
			PlayerPrefs.SetInt ("button_nebula_travel_unlocked",1);
		} else {
			PlayerPrefs.SetInt ("button_nebula_travel_unlocked",0);
		}
	}//visualize_ship

	/// <summary>
	/// Sets state 1 on the window, the ship, the pod and the craft button of each part; zoom_out
	/// sets the same objects back to 0.
	/// </summary>
	public static void zoom_in () {
		GameObject.Find("ALL_SPACESHIP_WINDOW").GetComponent<scale_by_state> ().state = 1;
		GameObject.Find("spaceship").GetComponent<scale_by_state> ().state = 1; 
		GameObject.Find("spaceship_pod").GetComponent<scale_by_state> ().state = 1; 
		for (int i = 0; i < nazvy_ship_parts.Length; i++) {
			GameObject.Find(nazvy_ship_parts[i]).transform.Find ("ship_craft_button").GetComponent<scale_by_state> ().state = 1;
		}
	}

	public static void zoom_out () {
		GameObject.Find ("spaceship_info_craft").transform.position=Vector3.one*1000;
		GameObject.Find ("spaceship_info_craft").transform.parent = GameObject.Find ("spaceship_main").transform;
		GameObject.Find("ALL_SPACESHIP_WINDOW").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find("spaceship").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find("spaceship_pod").GetComponent<scale_by_state> ().state = 0;
		for (int i = 0; i < nazvy_ship_parts.Length; i++) {
			GameObject.Find(nazvy_ship_parts[i]).transform.Find ("ship_craft_button").GetComponent<scale_by_state> ().state = 0;
		}
	}
	
}//SPACESHIP_BUILD_MANAGER
