/*
 * Plays slot-machine visual effects on request: other code sets a public bool flag, and the next
 * FixedUpdate clears it and spawns the matching prefab, starts a screen shake, or runs a particle
 * emitter for a set number of steps. Some requests chain to others within the same step. Boom,
 * combo and vertical-line flags set a shake flag that is checked further down, and random_money_fx
 * picks one coin flag that the particle section handles later in the same call. Shared static
 * state on ALL and SLOTS is read and written: ALL.pom_int as scratch, ALL.fps_current_1sec for
 * shake length, and the SLOTS vibration ticks. Reward popups are looked up by name or tag right
 * after spawning so their text, counter or sprite can be filled in.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Every prefab and PFX reference must be assigned for the flags that use it. Instantiate throws on
/// a null original, and an exception stops the rest of that FixedUpdate, so any flags after it wait
/// until the next step.
/// </summary>
public class FX_MANAGER : MonoBehaviour {

	/// <summary>
	/// World position used only by the three boom prefabs. The other popups spawn at their prefab's
	/// own position.
	/// </summary>
	public Vector3 spawn_pos;
	/// <summary>
	/// Set to true for one random coin effect; FixedUpdate turns it into exactly one of five coin
	/// particle triggers.
	/// </summary>
	public bool random_money_fx;

	/// <summary>
	/// One-shot popup requests: each is cleared and its prefab spawned once in the next
	/// FixedUpdate.
	/// </summary>
	public bool fx_a_extra_spin;
	public bool fx_a_good;
	public bool fx_a_nice;
	public bool fx_a_super;
	public bool fx_a_brilliant;
	public bool fx_a_wow;
	public bool fx_a_well_done;
	public bool fx_a_perfect;
	public bool fx_a_ultra_score;
	public bool fx_a_mega_win;
	public bool fx_a_giga_win;
	
	public bool fx_a_extra_star_experience;

	public bool fx_giga_win_collect;
	/// <summary>
	/// Target amount passed to the giga-win counter; it must be set before or together with
	/// fx_giga_win_collect, because it is read in the same step.
	/// </summary>
	public int fx_giga_win_collect_money;

	public GameObject fx_a_extra_spin_prefab;
	public GameObject fx_a_good_prefab;
	public GameObject fx_a_wow_prefab;
	public GameObject fx_a_well_done_prefab;
	public GameObject fx_a_super_prefab;
	public GameObject fx_a_nice_prefab;
	public GameObject fx_a_brilliant_prefab;
	public GameObject fx_a_perfect_prefab;
	public GameObject fx_a_ultra_score_prefab;
	public GameObject fx_a_mega_win_prefab;
	public GameObject fx_a_giga_win_prefab;
	public GameObject fx_giga_win_collect_prefab;
	public GameObject fx_a_extra_star_experience_prefab;

	/// <summary>
	/// Combo requests: each spawns its prefab and sets a shake flag, and the shake length grows
	/// from 2x to 5x.
	/// </summary>
	public bool combo_2x_fx;
	public bool combo_3x_fx;
	public bool combo_4x_fx;
	public bool combo_5x_fx;
	public bool vertical_line_fx;

	/// <summary>
	/// Mini-game reward popups; each pairs with a prefab and a *_cislo string that is copied into
	/// the popup text.
	/// </summary>
	public bool cards_game_reward_fx;
	public bool wheel_of_fortune_game_reward_fx;
	public bool roulette_game_reward_fx;
	public bool shell_game_reward_fx;
	public bool treasure_game_reward_fx;
	public bool dice_game_reward_fx;
	public bool new_world_unlocked_reward_fx;

	/// <summary>
	/// Sprite placed on the spawned new-world popup's "tittle" child.
	/// </summary>
	public Sprite new_world_unlocked;
	public GameObject new_world_unlocked_prefab;

	public bool star_fall_fx;
	public bool coin_fall_fx;
	public bool diamond_fall_fx;
	public bool dollar_sign_fall_fx;
	public bool big_star_fall_fx;
	public bool confeti_fall_fx;
	public bool line1_lightup_fx;
	public bool line2_lightup_fx;
	public bool line3_lightup_fx;
	public bool line4_lightup_fx;
	public bool line5_lightup_fx;
	public bool coin_explo_fx;
	public bool coin_fountain_fx;
	public bool coin_side_waves_fx;
	/// <summary>
	/// Shake requests, also raised internally by booms, combos and the vertical line; they are
	/// handled after all spawns, so a shake raised in this step starts in this step.
	/// </summary>
	public bool zemetrasenie_half_sec_fx;
	public bool zemetrasenie_one_sec_fx;
	public bool zemetrasenie_two_sec_fx;
	public bool whirl_in_fx;
	public bool whirl_out_fx;
	public bool free_spin_fx;
	public bool tri_ziare_left_fx;
	public bool tri_ziare_right_fx;
	public bool MUMMY_FX;
	public bool PIRATE_FX;
	public bool CASINO_FX;
	public bool BONES_FX;
	public bool TREASURE_FX;

	public GameObject combo_2x_fx_prefab;
	public GameObject combo_3x_fx_prefab;
	public GameObject combo_4x_fx_prefab;
	public GameObject combo_5x_fx_prefab;
	public GameObject vertical_line_fx_prefab;
	
	public GameObject cards_game_reward_fx_prefab;
	public GameObject wheel_of_fortune_game_reward_fx_prefab;
	public GameObject roulette_game_reward_fx_prefab;
	public GameObject shell_game_reward_fx_prefab;
	public GameObject treasure_game_reward_fx_prefab;
	public GameObject dice_game_reward_fx_prefab;

	/// <summary>
	/// Text shown on each reward popup; assign it before raising the matching reward flag, since it
	/// is copied only once, at spawn time.
	/// </summary>
	public string cards_game_reward_fx_cislo = "";
	public string wheel_of_fortune_game_reward_fx_cislo = "";
	public string roulette_game_reward_fx_cislo = "";
	public string shell_game_reward_fx_cislo = "";
	public string treasure_game_reward_fx_cislo = "";
	public string dice_game_reward_fx_cislo = "";

	/// <summary>
	/// Column index 0–4 for the vertical line effect, mapped to an x position through
	/// line_to_x_pos.
	/// </summary>
	public int vertical_line_cislo_linie;
	public GameObject tri_ziare_prefab;
	public GameObject free_spin_prefab;
	public GameObject line_lightup_prefab;
	/// <summary>
	/// Scratch holder for the last spawned beam, kept only long enough to rotate it.
	/// </summary>
	private GameObject pom_obj;

	/// <summary>
	/// X centres of the five reel columns, left to right, used to place column and diagonal
	/// effects.
	/// </summary>
	private float line1_x = -4.977f;
	private float line2_x = -2.686f;
	private float line3_x = -0.395f;
	private float line4_x = 1.927f;
	private float line5_x = 4.203f;

	/// <summary>
	/// Y centres of the three rows, bottom (row1) to top (row3).
	/// </summary>
	private float row1_y = -1.97f;
	private float row2_y = 0.25f;
	private float row3_y = 2.57f;

	private float za_liniami_z = 15.57f;
	/// <summary>
	/// Spawn depths: line light-ups use 13.5, while the vertical line and diagonal beams use 7.93.
	/// </summary>
	private float za_liniami_pred_itemami_z = 13.5f;
	private float pred_liniami_z = 7.93f;

	/// <summary>
	/// Particle trigger flags. Each one loads its countdown below, and the emitter stays on while
	/// the countdown runs.
	/// </summary>
	public bool zablesky1;
	public bool zablesky2;
	public bool zablesky3;
	public bool anomaly;
	public bool ziara;
	public bool ziara_zospodu_kratka;
	public bool ziara_zospodu;
	public bool kruhovo_elektricky;
	public bool kruhovo_particlovy;
	public bool particle_z_okrajov1;
	public bool particle_z_okrajov2;
	public bool particle_zo_stredu;
	public bool particle_efekt1;
	public bool particle_efekt2;
	public bool particle_efekt3;
	public bool mince_spread_zo_stredu;
	public bool mince_spread_zo_spodu;
	public bool mince_dazd_na_obrazovke;
	public bool mince_dazd_z_hora;
	public bool mince_dazd_z_dola;
	public bool mince_dazd_z_dola_nahodily;
	public bool mince_dazd_z_miesta_ktore_sa_pohybuje;
	public bool mince_dazd_vpravo;
	public bool mince_dazd_vlavo;
	public bool money_to_experience;
	public bool ruby_dazd_z_hora;
	public bool stars_dazd_z_hora;
	public bool stvorlistok_dazd_z_hora;

	/// <summary>
	/// Remaining FixedUpdate steps of emission for each particle effect; 0 means idle.
	/// </summary>
	private int zablesky1_timer;
	private int zablesky2_timer;
	private int zablesky3_timer;
	private int anomaly_timer;
	private int ziara_timer;
	private int ziara_zospodu_timer;
	private int kruhovo_elektricky_timer;
	private int kruhovo_particlovy_timer;
	private int particle_z_okrajov1_timer;
	private int particle_z_okrajov2_timer;
	private int particle_zo_stredu_timer;
	private int particle_efekt1_timer;
	private int particle_efekt2_timer;
	private int particle_efekt3_timer;
	private int mince_spread_zo_stredu_timer;
	private int mince_spread_zo_spodu_timer;
	private int mince_dazd_na_obrazovke_timer;
	private int mince_dazd_z_hora_timer;
	private int mince_dazd_z_dola_timer;
	private int mince_dazd_z_dola_nahodily_timer;
	private int mince_dazd_z_miesta_ktore_sa_pohybuje_timer;
	private int mince_dazd_vpravo_timer;
	private int mince_dazd_vlavo_timer;
	private int money_to_experience_timer;
	private int ruby_dazd_z_hora_timer;
	private int stars_dazd_z_hora_timer;
	private int stvorlistok_dazd_z_hora_timer;

	/// <summary>
	/// Scene objects whose ParticleSystem emission is switched on and off by the countdowns.
	/// </summary>
	public GameObject PFX_zablesky1;
	public GameObject PFX_zablesky2;
	public GameObject PFX_zablesky3;
	public GameObject PFX_anomaly;
	public GameObject PFX_ziara;
	public GameObject PFX_ziara_zospodu;
	public GameObject PFX_kruhovo_elektricky;
	public GameObject PFX_kruhovo_particlovy;
	public GameObject PFX_particle_z_okrajov1;
	public GameObject PFX_particle_z_okrajov2;
	public GameObject PFX_particle_zo_stredu;
	public GameObject PFX_particle_efekt1;
	public GameObject PFX_particle_efekt2;
	public GameObject PFX_particle_efekt3;
	public GameObject PFX_mince_spread_zo_stredu;
	public GameObject PFX_mince_spread_zo_spodu;
	public GameObject PFX_mince_dazd_na_obrazovke;
	public GameObject PFX_mince_dazd_z_hora;
	public GameObject PFX_mince_dazd_z_dola;
	public GameObject PFX_mince_dazd_z_dola_nahodily;
	public GameObject PFX_mince_dazd_z_miesta_ktore_sa_pohybuje;
	public GameObject PFX_mince_dazd_vpravo;
	public GameObject PFX_mince_dazd_vlavo;
	public GameObject PFX_money_to_experience;
	public GameObject PFX_ruby_dazd_z_hora;
	public GameObject PFX_stars_dazd_z_hora;
	public GameObject PFX_stvorlistok_dazd_z_hora;

	/// <summary>
	/// Explosion requests; each spawns at spawn_pos and also requests the shortest shake.
	/// </summary>
	public bool boom1;
	public bool boom2;
	public bool boom3;
	
	public GameObject boom1_prefab;
	public GameObject boom2_prefab;
	public GameObject boom3_prefab;

	/// <summary>
	/// Claim popup requests, spawned at the prefab's own position with no shake or vibration.
	/// </summary>
	public bool claim_cards;
	public bool claim_shells;
	public bool claim_wheel;

	public GameObject fx_a_claim_cards;
	public GameObject fx_a_claim_shells;
	public GameObject fx_a_claim_wheel;

	void Start () {
	
	
	
	}


	/// <summary>
	/// Maps a column index to its x coordinate, for example 2 gives -0.395.
	/// </summary>
	public float line_to_x_pos(int index){
	
		if(index == 0){
			return line1_x;
		}else if(index == 1){
			return line2_x;
		}else if(index == 2){
			return line3_x;
		}else if(index == 3){
			return line4_x;
		}else if(index == 4){
			return line5_x;
		}else{
			// Any index outside 0–4 logs a message and returns -100, which places the effect far
			// off to the left instead of throwing.
			print("Chyba zly index pozicie X");
			return -100;
		}
	
	}



	/// <summary>
	/// Runs once per physics step. The order of the blocks matters: coin and shake flags set by
	/// earlier blocks are consumed by later blocks within the same call.
	/// </summary>
	void FixedUpdate () {
	

		if(random_money_fx == true){
			random_money_fx = false;

			// Random.Range with int bounds returns 0–99. This overwrites the shared ALL.pom_int
			// scratch value.
			ALL.pom_int = Random.Range(0, 100);
			if(ALL.pom_int < 20){
				mince_dazd_vlavo= true;
			}else if(ALL.pom_int < 40){
				mince_dazd_vpravo = true;
			}else if(ALL.pom_int < 60){
				mince_spread_zo_spodu = true;
			}else if(ALL.pom_int <=80){
				mince_spread_zo_stredu = true;
			}else if(ALL.pom_int <=100){
				mince_dazd_na_obrazovke = true;
			}

		}

		if(free_spin_fx){
			free_spin_fx = false;
		}
		
		if(boom1){
			boom1 = false;
			// Booms spawn before the shake block runs, so the half shake they request begins in
			// this same step.
			Instantiate(boom1_prefab, spawn_pos, new Quaternion());
			zemetrasenie_half_sec_fx = true;
		}
		if(boom2){
			boom2 = false;
			Instantiate(boom2_prefab, spawn_pos, new Quaternion());
			zemetrasenie_half_sec_fx = true;
		}
		if(boom3){
			boom3 = false;
			Instantiate(boom3_prefab, spawn_pos, new Quaternion());
			zemetrasenie_half_sec_fx = true;
		}
	
	// Spawns the prefab at its own stored position; no shake is requested.
	if(claim_cards == true){
			claim_cards = false;

		Instantiate(fx_a_claim_cards);
		
		}
		
		if(claim_shells == true){
			claim_shells = false;
			
			Instantiate(fx_a_claim_shells);
			
		}
		
		if(claim_wheel == true){
			claim_wheel = false;
			
			Instantiate(fx_a_claim_wheel);
			
		}
		
		// 2x also raises SLOTS.tick_vibration. The half shake it requests adds tick_vibration2
		// when the shake block runs.
		if(combo_2x_fx == true){
			combo_2x_fx = false;
			
			Instantiate(combo_2x_fx_prefab);
			zemetrasenie_half_sec_fx = true;

			SLOTS.tick_vibration = true;


		}
		if(combo_3x_fx == true){
			combo_3x_fx = false;
			
			Instantiate(combo_3x_fx_prefab);
			zemetrasenie_half_sec_fx = true;
		}
		
		if(combo_4x_fx == true){
			combo_4x_fx = false;
			
			Instantiate(combo_4x_fx_prefab);
			zemetrasenie_one_sec_fx = true;
			
		}
		if(combo_5x_fx == true){
			combo_5x_fx = false;
			
			Instantiate(combo_5x_fx_prefab);
			zemetrasenie_two_sec_fx = true;
			
		}
		// Places the line at the chosen column, middle row, in front of the reels. The index goes
		// through line_to_x_pos, so a bad index lands at x = -100.
		if(vertical_line_fx == true){
			vertical_line_fx = false;
			Instantiate(vertical_line_fx_prefab, new Vector3(line_to_x_pos(vertical_line_cislo_linie), row2_y, pred_liniami_z), new Quaternion());
			zemetrasenie_one_sec_fx = true;


		}
		
		// Only extra spin among the word popups raises a vibration tick.
		if(fx_a_extra_spin == true){
			fx_a_extra_spin = false;
			Instantiate(fx_a_extra_spin_prefab);

			SLOTS.tick_vibration2 = true;
		}
		
		if(fx_a_good == true){
			fx_a_good = false;
			Instantiate(fx_a_good_prefab);
		}
		if(fx_a_wow == true){
			fx_a_wow = false;
			Instantiate(fx_a_wow_prefab);
		}
		
		if(fx_a_well_done == true){
			fx_a_well_done = false;
			Instantiate(fx_a_well_done_prefab);
		}
		
		if(fx_a_super == true){
			fx_a_super = false;
			Instantiate(fx_a_super_prefab);
		}
		
		if(fx_a_nice == true){
			fx_a_nice = false;
			Instantiate(fx_a_nice_prefab);
		}
		
		if(fx_a_brilliant == true){
			fx_a_brilliant = false;
			Instantiate(fx_a_brilliant_prefab);
		}	
		if(fx_a_perfect == true){
			fx_a_perfect = false;
			Instantiate(fx_a_perfect_prefab);
		}	
		if(fx_a_ultra_score == true){
			fx_a_ultra_score = false;
			Instantiate(fx_a_ultra_score_prefab);
		}	
		if(fx_a_mega_win == true){
			fx_a_mega_win = false;
			Instantiate(fx_a_mega_win_prefab);
		}	
		if(fx_a_giga_win == true){
			fx_a_giga_win = false;
			Instantiate(fx_a_giga_win_prefab);
		}	
		
		if(fx_giga_win_collect == true){
			fx_giga_win_collect = false;
			Instantiate(fx_giga_win_collect_prefab);			
			// Finds the object tagged "giga win" and its child "txt" and sets the counter target.
			// The tagged object must exist once the prefab is spawned, or the null lookup throws
			// and ends this step.
			GameObject.FindGameObjectWithTag("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto = fx_giga_win_collect_money;

		}	
		
	
		   // Each reward follows the same pattern: spawn the popup, raise tick_vibration2, then
		   // write the *_cislo string into the TextMesh found by name.
		   if(cards_game_reward_fx == true){
		   		cards_game_reward_fx = false;
		   		Instantiate(cards_game_reward_fx_prefab);
		   		SLOTS.tick_vibration2 = true;
			// GameObject.Find returns the first active match, so if two popups of one kind are
			// alive, the text may go to the older one.
			GameObject.Find("FX_cards_game_reward_txt").GetComponent<TextMesh>().text = cards_game_reward_fx_cislo;


		   }

		   if(roulette_game_reward_fx == true){
		   		roulette_game_reward_fx = false;
		   		Instantiate(roulette_game_reward_fx_prefab);
		   		SLOTS.tick_vibration2 = true;
			GameObject.Find("FX_roulette_game_reward_txt").GetComponent<TextMesh>().text = roulette_game_reward_fx_cislo;


		   }
		   
		   if(wheel_of_fortune_game_reward_fx == true){
		   		wheel_of_fortune_game_reward_fx = false;
		   		Instantiate(wheel_of_fortune_game_reward_fx_prefab);
		   		SLOTS.tick_vibration2 = true;
			GameObject.Find("FX_wheel_of_fortune_game_reward_txt").GetComponent<TextMesh>().text = wheel_of_fortune_game_reward_fx_cislo;


		   }
		   if(shell_game_reward_fx == true){
		   		shell_game_reward_fx = false;
		   		Instantiate(shell_game_reward_fx_prefab);
		   		SLOTS.tick_vibration2 = true;
			GameObject.Find("FX_shell_game_reward_txt").GetComponent<TextMesh>().text = shell_game_reward_fx_cislo;


		   }
		   if(treasure_game_reward_fx == true){
		   		treasure_game_reward_fx = false;
			Instantiate(treasure_game_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			GameObject.Find("FX_treasure_game_reward_txt").GetComponent<TextMesh>().text = treasure_game_reward_fx_cislo;

		   }
		   if(dice_game_reward_fx == true){
		   		dice_game_reward_fx = false;
		   		Instantiate(dice_game_reward_fx_prefab);
		   		SLOTS.tick_vibration2 = true;
			GameObject.Find("FX_dice_game_reward_txt").GetComponent<TextMesh>().text = dice_game_reward_fx_cislo;


		   }
	   if(new_world_unlocked_reward_fx == true){
	   	new_world_unlocked_reward_fx = false;
			Instantiate(new_world_unlocked_prefab);
			
			SLOTS.tick_vibration2 = true;
			// Swaps the title sprite on the spawned popup's "tittle" child to the one assigned in
			// new_world_unlocked.
			GameObject.FindGameObjectWithTag("new_world_unlocked").transform.Find("tittle").GetComponent<SpriteRenderer>().sprite = new_world_unlocked;
		   }



		// Lights the whole column: each flag spawns one light-up at its column's x, the middle
		// row, and the light-up depth.
		if(line1_lightup_fx == true){
			line1_lightup_fx = false;
			Instantiate(line_lightup_prefab, new Vector3(line1_x, row2_y, za_liniami_pred_itemami_z), new Quaternion());
			
		}
		if(line2_lightup_fx == true){
			line2_lightup_fx = false;
			Instantiate(line_lightup_prefab, new Vector3(line2_x, row2_y, za_liniami_pred_itemami_z), new Quaternion());
			
		}
		if(line3_lightup_fx == true){
			line3_lightup_fx = false;
			Instantiate(line_lightup_prefab, new Vector3(line3_x, row2_y, za_liniami_pred_itemami_z), new Quaternion());
			
		}
		if(line4_lightup_fx == true){
			line4_lightup_fx = false;
			Instantiate(line_lightup_prefab, new Vector3(line4_x, row2_y, za_liniami_pred_itemami_z), new Quaternion());
			
		}
		if(line5_lightup_fx == true){
			line5_lightup_fx = false;
			Instantiate(line_lightup_prefab, new Vector3(line5_x, row2_y, za_liniami_pred_itemami_z), new Quaternion());
			
		}



		// Three beams at (col1,row1), (col3,row2) and (col5,row3) form a rising diagonal from
		// bottom-left to top-right.
		if(tri_ziare_left_fx == true){
			tri_ziare_left_fx = false;
			
			pom_obj = (GameObject)Instantiate(tri_ziare_prefab, new Vector3(line1_x, row1_y, pred_liniami_z), new Quaternion());
			// Local z rotation of +45 degrees tilts each beam along the rising diagonal.
			pom_obj.transform.Rotate(0,0,45);
			
			pom_obj = (GameObject)Instantiate(tri_ziare_prefab, new Vector3(line3_x, row2_y, pred_liniami_z), new Quaternion());
			pom_obj.transform.Rotate(0,0,45);
			
			pom_obj = (GameObject)Instantiate(tri_ziare_prefab, new Vector3(line5_x, row3_y, pred_liniami_z), new Quaternion());
			pom_obj.transform.Rotate(0,0,45);
			
		}

		// The mirror of the left diagonal: (col1,row3) to (col5,row1) falls left to right, so the
		// beams are rotated -45 degrees.
		if(tri_ziare_right_fx == true){
			tri_ziare_right_fx = false;
			
			pom_obj = (GameObject)Instantiate(tri_ziare_prefab, new Vector3(line1_x, row3_y, pred_liniami_z), new Quaternion());
			pom_obj.transform.Rotate(0,0,-45);
			
			pom_obj = (GameObject)Instantiate(tri_ziare_prefab, new Vector3(line3_x, row2_y, pred_liniami_z), new Quaternion());
			pom_obj.transform.Rotate(0,0,-45);

			pom_obj = (GameObject)Instantiate(tri_ziare_prefab, new Vector3(line5_x, row1_y, pred_liniami_z), new Quaternion());
			pom_obj.transform.Rotate(0,0,-45);
			
		}

		
		// Shake length is a number of frames taken from the measured frame rate. At
		// ALL.fps_current_1sec = 60, the three requests give 12, 24 and 36.
		if(zemetrasenie_half_sec_fx == true){
			zemetrasenie_half_sec_fx = false;
			// The cast truncates: at 55 fps, 55 * 0.2 = 11.0 gives 11, and 58 * 0.2 = 11.6 also
			// gives 11.
			GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int)(ALL.fps_current_1sec * 0.2f);
			SLOTS.tick_vibration2 = true;
		}
		if(zemetrasenie_one_sec_fx == true){
			zemetrasenie_one_sec_fx = false;
			GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int)(ALL.fps_current_1sec * 0.4f);
			SLOTS.tick_vibration3 = true;
		}
		// All three write the same Zemetras.time, so if several shake flags are set in one step,
		// the last one checked wins. That is the longest, since they are checked from shortest to
		// longest.
		if(zemetrasenie_two_sec_fx == true){
			zemetrasenie_two_sec_fx = false;
			GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int)(ALL.fps_current_1sec * 0.6f);
			SLOTS.tick_vibration3 = true;
		}
		
		//     PFX_KOMBO_EFEKTY______________________________________________
		
		if(zablesky1){zablesky1 = false;	zablesky1_timer = 50;}
		// Each trigger is cleared and resets its countdown to a fixed number of steps.
		// Retriggering a running effect restarts the count from full rather than adding to it.
		if(zablesky2){zablesky2 = false;	zablesky2_timer = 50;}
		if(zablesky3){zablesky3 = false;	zablesky3_timer = 50;}
		if(anomaly){anomaly = false;	anomaly_timer = 60;}
		if(ziara){ziara = false;	ziara_timer = 60;}
		// The short and full bottom glows share one timer. The short one loads 7, but if both are
		// raised in one step, the next line overwrites it with 60.
		if(ziara_zospodu_kratka){ziara_zospodu_kratka = false;	ziara_zospodu_timer = 7;}
		if(ziara_zospodu){ziara_zospodu = false;	ziara_zospodu_timer = 60;}
		if(kruhovo_elektricky){kruhovo_elektricky = false;	kruhovo_elektricky_timer = 60;}
		if(kruhovo_particlovy){kruhovo_particlovy = false;	kruhovo_particlovy_timer = 60;}
		if(particle_zo_stredu){particle_zo_stredu = false;	particle_zo_stredu_timer = 60;}
		// The longest counts are 120 here and 140 for particle_efekt3; most other effects run
		// 40–62 steps.
		if(particle_z_okrajov1){particle_z_okrajov1 = false;	particle_z_okrajov1_timer = 120;}
		if(particle_z_okrajov2){particle_z_okrajov2 = false;	particle_z_okrajov2_timer = 60;}
		if(particle_efekt1){particle_efekt1 = false;	particle_efekt1_timer = 60;}
		if(particle_efekt2){particle_efekt2 = false;	particle_efekt2_timer = 60;}
		if(particle_efekt3){particle_efekt3 = false;	particle_efekt3_timer = 140;}
		if(mince_spread_zo_stredu){mince_spread_zo_stredu = false;	mince_spread_zo_stredu_timer = 45;}
		if(mince_spread_zo_spodu){mince_spread_zo_spodu = false;	mince_spread_zo_spodu_timer = 47;}
		if(mince_dazd_na_obrazovke){mince_dazd_na_obrazovke = false;	mince_dazd_na_obrazovke_timer = 47;}
		if(mince_dazd_z_hora){mince_dazd_z_hora = false;	mince_dazd_z_hora_timer = 50;}
		if(mince_dazd_z_dola){mince_dazd_z_dola = false;	mince_dazd_z_dola_timer = 80;}
		if(mince_dazd_z_dola_nahodily){mince_dazd_z_dola_nahodily = false;	mince_dazd_z_dola_nahodily_timer = 50;}
		if(mince_dazd_z_miesta_ktore_sa_pohybuje){mince_dazd_z_miesta_ktore_sa_pohybuje = false;	mince_dazd_z_miesta_ktore_sa_pohybuje_timer = 45;}
		if(mince_dazd_vpravo){mince_dazd_vpravo = false;	mince_dazd_vpravo_timer = 52;}
		if(mince_dazd_vlavo){mince_dazd_vlavo = false;	mince_dazd_vlavo_timer = 52;}
		if(money_to_experience){money_to_experience = false;	money_to_experience_timer = 40;}
		if(ruby_dazd_z_hora){ruby_dazd_z_hora = false;	ruby_dazd_z_hora_timer = 62;}
		if(stars_dazd_z_hora){stars_dazd_z_hora = false;	stars_dazd_z_hora_timer = 62;}
		if(stvorlistok_dazd_z_hora){stvorlistok_dazd_z_hora = false;	stvorlistok_dazd_z_hora_timer = 62;}
		
		// The countdown runs after the triggers, so it starts in the same step. With a count of 3:
		// step one leaves 2 with emission on, step two leaves 1 still on, and step three reaches
		// 0, so emission is switched on and then off in that same step. Emission is re-enabled
		// every step while counting, and it is switched off only at the moment the count reaches
		// zero.
		if(zablesky1_timer > 0){	zablesky1_timer--;	PFX_zablesky1.GetComponent<ParticleSystem>().enableEmission = true;  if(zablesky1_timer == 0){	PFX_zablesky1.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(zablesky2_timer > 0){	zablesky2_timer--;	PFX_zablesky2.GetComponent<ParticleSystem>().enableEmission = true;  if(zablesky2_timer == 0){	PFX_zablesky2.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(zablesky3_timer > 0){	zablesky3_timer--;	PFX_zablesky3.GetComponent<ParticleSystem>().enableEmission = true;  if(zablesky3_timer == 0){	PFX_zablesky3.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(anomaly_timer > 0){	anomaly_timer--;	PFX_anomaly.GetComponent<ParticleSystem>().enableEmission = true;  if(anomaly_timer == 0){	PFX_anomaly.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(ziara_timer > 0){	ziara_timer--;	PFX_ziara.GetComponent<ParticleSystem>().enableEmission = true;  if(ziara_timer == 0){	PFX_ziara.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(ziara_zospodu_timer > 0){	ziara_zospodu_timer--;	PFX_ziara_zospodu.GetComponent<ParticleSystem>().enableEmission = true;  if(ziara_zospodu_timer == 0){	PFX_ziara_zospodu.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(kruhovo_elektricky_timer > 0){	kruhovo_elektricky_timer--;	PFX_kruhovo_elektricky.GetComponent<ParticleSystem>().enableEmission = true;  if(kruhovo_elektricky_timer == 0){	PFX_kruhovo_elektricky.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(kruhovo_particlovy_timer > 0){	kruhovo_particlovy_timer--;	PFX_kruhovo_particlovy.GetComponent<ParticleSystem>().enableEmission = true;  if(kruhovo_particlovy_timer == 0){	PFX_kruhovo_particlovy.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(particle_zo_stredu_timer > 0){	particle_zo_stredu_timer--;	PFX_particle_zo_stredu.GetComponent<ParticleSystem>().enableEmission = true;  if(particle_zo_stredu_timer == 0){	PFX_particle_zo_stredu.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(particle_z_okrajov1_timer > 0){	particle_z_okrajov1_timer--;	PFX_particle_z_okrajov1.GetComponent<ParticleSystem>().enableEmission = true;  if(particle_z_okrajov1_timer == 0){	PFX_particle_z_okrajov1.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(particle_z_okrajov2_timer > 0){	particle_z_okrajov2_timer--;	PFX_particle_z_okrajov2.GetComponent<ParticleSystem>().enableEmission = true;  if(particle_z_okrajov2_timer == 0){	PFX_particle_z_okrajov2.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(particle_efekt1_timer > 0){	particle_efekt1_timer--;	PFX_particle_efekt1.GetComponent<ParticleSystem>().enableEmission = true;  if(particle_efekt1_timer == 0){	PFX_particle_efekt1.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(particle_efekt2_timer > 0){	particle_efekt2_timer--;	PFX_particle_efekt2.GetComponent<ParticleSystem>().enableEmission = true;  if(particle_efekt2_timer == 0){	PFX_particle_efekt2.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(particle_efekt3_timer > 0){	particle_efekt3_timer--;	PFX_particle_efekt3.GetComponent<ParticleSystem>().enableEmission = true;  if(particle_efekt3_timer == 0){	PFX_particle_efekt3.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_spread_zo_stredu_timer > 0){	mince_spread_zo_stredu_timer--;	PFX_mince_spread_zo_stredu.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_spread_zo_stredu_timer == 0){	PFX_mince_spread_zo_stredu.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_spread_zo_spodu_timer > 0){	mince_spread_zo_spodu_timer--;	PFX_mince_spread_zo_spodu.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_spread_zo_spodu_timer == 0){	PFX_mince_spread_zo_spodu.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_dazd_na_obrazovke_timer > 0){	mince_dazd_na_obrazovke_timer--;	PFX_mince_dazd_na_obrazovke.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_dazd_na_obrazovke_timer == 0){	PFX_mince_dazd_na_obrazovke.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_dazd_z_hora_timer > 0){	mince_dazd_z_hora_timer--;	PFX_mince_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_dazd_z_hora_timer == 0){	PFX_mince_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_dazd_z_dola_timer > 0){	mince_dazd_z_dola_timer--;	PFX_mince_dazd_z_dola.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_dazd_z_dola_timer == 0){	PFX_mince_dazd_z_dola.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_dazd_z_dola_nahodily_timer > 0){	mince_dazd_z_dola_nahodily_timer--;	PFX_mince_dazd_z_dola_nahodily.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_dazd_z_dola_nahodily_timer == 0){	PFX_mince_dazd_z_dola_nahodily.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_dazd_z_miesta_ktore_sa_pohybuje_timer > 0){	mince_dazd_z_miesta_ktore_sa_pohybuje_timer--;	PFX_mince_dazd_z_miesta_ktore_sa_pohybuje.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_dazd_z_miesta_ktore_sa_pohybuje_timer == 0){	PFX_mince_dazd_z_miesta_ktore_sa_pohybuje.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_dazd_vpravo_timer > 0){	mince_dazd_vpravo_timer--;	PFX_mince_dazd_vpravo.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_dazd_vpravo_timer == 0){	PFX_mince_dazd_vpravo.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(mince_dazd_vlavo_timer > 0){	mince_dazd_vlavo_timer--;	PFX_mince_dazd_vlavo.GetComponent<ParticleSystem>().enableEmission = true;  if(mince_dazd_vlavo_timer == 0){	PFX_mince_dazd_vlavo.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(money_to_experience_timer > 0){	money_to_experience_timer--;	PFX_money_to_experience.GetComponent<ParticleSystem>().enableEmission = true;  if(money_to_experience_timer == 0){	PFX_money_to_experience.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(ruby_dazd_z_hora_timer > 0){	ruby_dazd_z_hora_timer--;	PFX_ruby_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;  if(ruby_dazd_z_hora_timer == 0){	PFX_ruby_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(stars_dazd_z_hora_timer > 0){	stars_dazd_z_hora_timer--;	PFX_stars_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;  if(stars_dazd_z_hora_timer == 0){	PFX_stars_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		if(stvorlistok_dazd_z_hora_timer > 0){	stvorlistok_dazd_z_hora_timer--;	PFX_stvorlistok_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;  if(stvorlistok_dazd_z_hora_timer == 0){	PFX_stvorlistok_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;		}		}
		
	
	
	
	
	
	
	}
}
