/*
 * Handles every tappable button of both games, the slot machine and the space game, from one
 * MonoBehaviour attached to each button. Each frame, Update passes a chain of shared static gates:
 * the global switch or a tutorial parent, a frame cooldown, a required next action and the
 * button's own off flag. It then raycasts the recorded tap through the main camera and, when this
 * object is hit, dispatches on the button's action string in one large switch. The cases change
 * PlayerPrefs for coins, counters and settings, and drive scene objects found by name through
 * their goTo2, scale_by_state and DateTime_CHECKER components. The static helpers below switch
 * whole screens' taps and renderers, open minigames from prefabs, and carry the space game's
 * bazaar, crafting, upgrade, mission and spaceship steps. Those steps share state through the
 * static fields and through PlayerPrefs keys built from the selected world part.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Soomla.Store;

public partial class Button : MonoBehaviour {

	//-------gates shared by every button
	public static bool ENABLE_ALL_BUTTONS = true;
	/// <summary>
	/// When not empty, only buttons whose action string contains this text react; the first
	/// accepted click of such a button clears it again, so a tutorial can lead the player through
	/// one button at a time.
	/// </summary>
	public static string NEXT_BUTTON_TO_BE_PRESSED = string.Empty;
	// Frames left until any button reacts again (SLOTS.Update counts it down), and ticks since
	// the last accepted click (SLOTS.FixedUpdate counts it up).
	public static int min_time_to_press_any_button_again;
	public static int cas_uplynuty_od_kliknutia_na_nejake_tlacitko;

	/// <summary>
	/// The action string that the switch in Update dispatches on, and that is also sent with the
	/// click to the analytics logger; several cases parse a number out of it, so its spacing and
	/// underscores matter.
	/// </summary>
	public string akciaPoKliknuti = string.Empty;
	string lastAkciaPoKliknuti;
	/// <summary>
	/// While true, this button ignores taps even when every shared gate is open.
	/// </summary>
	public bool tlacitkoVypnute;
	/// <summary>
	/// When false, a hit only sets stlacene_doplna: no action runs, no cooldown starts and no click
	/// sound plays.
	/// </summary>
	public bool onOffClick = true;
	/// <summary>
	/// Set in Update when a non-toggle button (onOffClick false) is hit; nothing shown here clears
	/// it.
	/// </summary>
	public bool stlacene_doplna;
	/// <summary>
	/// For a ball button, triggered is reset on the first frame the gates open again, before the
	/// click check; a click then sets it back to true. It therefore stays true through the cooldown
	/// that the click starts.
	/// </summary>
	public bool isBall;
	public bool triggered;
	/// <summary>
	/// When set, a click counts only if SystemZaznamenaniaKliknutia2 recorded a fast press and
	/// release (a non-zero position), not the plain click of SystemZaznamenaniKliknutia.
	/// </summary>
	public bool require_press_and_fast_release;
	/// <summary>
	/// When true, a hit shrinks the button briefly through press_animation_go.
	/// </summary>
	public bool press_animation = true;
	/// <summary>
	/// Frames of shared cooldown that an accepted click of this button sets; every button waits
	/// until SLOTS.Update has counted it back to 0.
	/// </summary>
	public int min_time_to_press_any_button_again_max = 3;
	/// <summary>
	/// Re-read from Camera.main on each use, so it follows whichever camera is tagged main at that
	/// moment.
	/// </summary>
	Camera cam { get { return Camera.main; } }
	/// <summary>
	/// The ray and hit are kept between frames and overwritten on each click check.
	/// </summary>
	Ray ray;
	RaycastHit hit;

	//-------space side
	public static int index_of_last_clicked_worldpart = -1;
	/// <summary>
	/// True from a wheel spin tap until the wheel frees it again; klik_roztoc_koleso returns at
	/// once while it is set, so one spin cannot be paid twice.
	/// </summary>
	public static bool koleso_je_pouzivane;
	/// <summary>
	/// The planet place chosen for a bazaar good, as text: world_choose's index plus 0 for an inner
	/// good or plus 6 for an outer one.
	/// </summary>
	public static string last_clicked_place = string.Empty;
	/// <summary>
	/// Set to "poloz bazzar item" by buy_bazzar_item; world_choose reads it to tell a bazaar build
	/// apart from a move or a wheel prize.
	/// </summary>
	public static string world_chosen_pokladanie = string.Empty;
	/// <summary>
	/// The mission card last opened; start_selected_mission and speed_up_mission read its mission
	/// index from its AdventureItemScript.
	/// </summary>
	public static GameObject last_selected_mission;
	/// <summary>
	/// The element letters that the open mission will use. They are taken from the player on start
	/// and saved in field 9 of the mission record after the odds.
	/// </summary>
	public static string last_selected_mission_realy_used_elements = string.Empty;
	public static Transform crafted_elements_button_where_showed_collect;
	// The bazaar good being bought (its record), its coins and diamonds, and the planet button chosen for it.
	public static string currently_buying_bazzar_item = string.Empty;
	public static int zvysna_cena, dia_doplatok, polozenie_itemu_index;
	public bool znovuotvor;

	/// <summary>
	/// The gates are nested, so any failing one skips the frame's click check entirely. A tap made
	/// during the cooldown is lost rather than queued.
	/// </summary>
	void Update () {
		
		// Buttons under a parent whose name contains "TUTORIAL_" keep working while
		// ENABLE_ALL_BUTTONS is false, so a tutorial can lock the rest of the screen.
		if (ENABLE_ALL_BUTTONS || (transform.parent!=null && transform.parent.name.Contains("TUTORIAL_") ) ) {
		
		// Only 0 lets any button react; any non-zero value blocks every button. The rating cases
		// raise it to 50 or 100 frames to hold the screen still.
		if (min_time_to_press_any_button_again == 0) {
			// An empty NEXT_BUTTON_TO_BE_PRESSED lets every button through; otherwise the action
			// must contain it. For example, "open_world_1" would also pass for "open_world_12",
			// since this is a substring test.
			if (NEXT_BUTTON_TO_BE_PRESSED == string.Empty || akciaPoKliknuti.Contains (NEXT_BUTTON_TO_BE_PRESSED)) {
				if (!tlacitkoVypnute) {
						
						// The reset happens before the click test, so a ball that is hit this
						// frame ends up triggered again by the toggle below.
						if(isBall && triggered){
							setTriggered (false);
						}
					
					// && binds tighter than ||, so this reads (plain click and no fast-release
					// requirement) or (fast-release requirement and a recorded fast press and
					// release).
					if (SystemZaznamenaniKliknutia.isCurrentClickClicked () && !require_press_and_fast_release || require_press_and_fast_release && SystemZaznamenaniaKliknutia2.click_down_and_up_fast!=Vector2.zero) {
							
							// The recorded screen position of the tap, not the current pointer, is
							// turned into a world ray through the main camera.
							ray = cam.ScreenPointToRay(SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii());



					// The nearest collider along the ray up to 1,000,000 units wins. A button
					// behind another collider is never hit, even when the ray passes through it.
					Physics.Raycast (ray, out hit, 1000000f);

					// Every Button raycasts the same tap on its own, and only the object whose
					// collider is hit first goes on.
					if (hit.collider != null && hit.collider.gameObject == gameObject) {
						// The press animation runs for toggle and non-toggle buttons alike, before
						// the onOffClick split.
						if (press_animation) {
							press_animation_go ();
						}
						
						// A button with onOffClick off takes no part in the cooldown, sound,
						// analytics or switch below.
						if (!onOffClick) {
							stlacene_doplna = true;
						} else {
						
							// Every accepted click flips triggered, whatever the action; a ball
							// button's flag is cleared again on the next open frame.
							setTriggered (!triggered);
							
							//zapocni button chill
							min_time_to_press_any_button_again = min_time_to_press_any_button_again_max;
							// Resets the shared counter of ticks since the last accepted click,
							// which SLOTS.FixedUpdate counts up.
							cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 0;
							
							// The click sound is left out while the reels spin.
							if (!SLOTS.spinning_in_progress) {
								Camera.main.GetComponent<SOUND_MANAGER> ().zvuk_klik = true;
							}
							
							// SLOTS.tick_vibration is raised on every accepted click, during spins
							// too.
							SLOTS.tick_vibration=true;

								// Every accepted click, whatever its case, is logged with the
								// product name and version as the category and the action string
								// as both action and label.
								Camera.main.GetComponent<SLOTS> ()._GOOGLE_ANALYTICS.LogEvent (
									Application.productName + Application.version , 
									"BUTTON_KLIK " + akciaPoKliknuti , 
									"BUTTON_KLIK " + akciaPoKliknuti , 
									1);
							
							// Clears the tutorial's required action once a matching button is
							// pressed. With an empty requirement, Contains is true and the field
							// is set to empty again, which changes nothing.
							if (akciaPoKliknuti.Contains (NEXT_BUTTON_TO_BE_PRESSED)) {
								NEXT_BUTTON_TO_BE_PRESSED = string.Empty;
							}
							
							lastAkciaPoKliknuti = akciaPoKliknuti;
							
							// Cases that use ALL.pom_obj or ALL.pom_int write shared scratch
							// fields of ALL, so their values are valid only within one case.
							switch (akciaPoKliknuti) {

							// All 31 lobby world tiles share this case; the world number is the
							// third part of the action split on underscores.
							case "open_world_0":case "open_world_1":case "open_world_2":case "open_world_3":case "open_world_4":case "open_world_5":case "open_world_6":case "open_world_7":case "open_world_8":
							case "open_world_9":case "open_world_10":case "open_world_11":case "open_world_12":case "open_world_13":case "open_world_14":case "open_world_15":case "open_world_16":case "open_world_17":
							case "open_world_18":case "open_world_19":case "open_world_20":case "open_world_21":case "open_world_22":case "open_world_23":case "open_world_24":case "open_world_25":case "open_world_26":
							case "open_world_27":case "open_world_28":case "open_world_29":case "open_world_30":

								// A tile opens only while no spin runs and its child "locked"
								// sprite is hidden, so a locked world's tap is counted as a click
								// but does nothing.
								if (!SLOTS.spinning_in_progress && !transform.Find ("locked").GetComponent<SpriteRenderer> ().enabled) {							
									// Example: "open_world_12".Split('_') gives "open", "world",
									// "12", so world 12 is prepared.
									prepare_world (int.Parse (akciaPoKliknuti.Split ('_') [2]));
								}
							break;





							case "home posuvnik":

								// Sends the home slider button away and sets the worlds manager's
								// dobeh from the strip's position.
								GameObject.Find ("button_home_posuvnik").GetComponent<goTo2> ().state = 0;
								// dobeh is 1 minus the strip's x over 15: at x 0 it is 1, at x 7.5
								// it is 0.5, at x 15 it is 0.
								FindObjectOfType<SLOT_WORLDS_MANAGER>().dobeh=1f-GameObject.Find("POSUV_SVETOV").transform.position.x/15f;
								
								break;
								
								case "new world unlocked bonus":
									// The bonus button slides away first, then the newly unlocked
									// world opens.
									GetComponent<goTo2> ().state = 0;
									
								// Finds the slot world whose entry equals
								// new_world_unlocked_on_change_sprite and opens it through
								// namapuj_index. The break leaves only the for loop, and when no
								// entry matches nothing opens.
								for(int q=0;q<FindObjectOfType<SLOT_WORLDS_MANAGER> ().slot_worlds.Length;q++){
									if(FindObjectOfType<SLOT_WORLDS_MANAGER> ().slot_worlds[q]==FindObjectOfType<SLOT_WORLDS_MANAGER>().new_world_unlocked_on_change_sprite){
										prepare_world (FindObjectOfType<SLOT_WORLDS_MANAGER> ().namapuj_index (q));break;
									}
								}	

								break;











								// Adds 10 to the 2X LUCK counter, then hides the award and turns
								// its button's collider off so the same award cannot be claimed
								// twice.
								case "AWARD 10 2X LUCK":
									PlayerPrefs.SetInt("2X LUCK COUNTER" , PlayerPrefs.GetInt("2X LUCK COUNTER")+10);
									GameObject.Find ("AWARD_10_2X_LUCK").GetComponent<scale_by_state> ().state = 0;
									GameObject.Find("AWARD_10_2X_LUCK").transform.Find ("button").GetComponent<BoxCollider> ().enabled = false;
									ALL.FX_MANAGER.stvorlistok_dazd_z_hora = true;
								break;
							
							// The three time-shift cases push the game clock forward by 60, 3600
							// and 86400 seconds through ALL.DATETIME_PLUS_ADD_SECS.
							case "posun cas 1 min":
								ALL.DATETIME_PLUS_ADD_SECS(60);
							break;


							case "posun cas 1 hod":
								ALL.DATETIME_PLUS_ADD_SECS(60*60);
							break;

							case "posun cas 1 den":
								ALL.DATETIME_PLUS_ADD_SECS(60*60*24);
								break;

							// The three lobby sale tiles start store purchases of the products
							// purchace25, purchace40 and purchace50; the coins arrive through
							// PaymentsScript, not here.
							case "open_world_SALE_25":
								PaymentsScript.Instance.BuyItem("purchace25");
								break;
							case "open_world_SALE_40":
								PaymentsScript.Instance.BuyItem("purchace40");
								break;
							case "open_world_SALE_50":
								PaymentsScript.Instance.BuyItem("purchace50");
								break;


							// Runs only when SLOTS.je_inter_reklama_ready() holds; otherwise the
							// tap was counted and logged but changes nothing.
							case "open_world_ACTION_LOBBY_500":
								if(SLOTS.je_inter_reklama_ready()){

									// SLOTS.adtime is pushed 120 to 179 seconds ahead
									// (Random.Range with ints excludes the upper bound), and
									// adtime_voluntary by TIME_BETWEEN_FREE_SPIN_ADS, before
									// Zobraz_inter_reklamu runs.
									SLOTS.adtime = Time.time + Random.Range (120, 180);
									SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
									SLOTS.Zobraz_inter_reklamu (true);
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 500);
									// The reward label is spawned half a unit in front of the
									// button (z -0.5) so it draws over it.
									ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + 500;
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									
									SLOTS.refresh_money ();
									
									// Taking any one of the three lobby rewards restarts the
									// countdown of all three, so only one can be taken per period.
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().countdown_next(1);
									
									FindObjectOfType<SLOT_WORLDS_MANAGER>().refresh_slot_worlds_visual();
									
									ALL.FX_MANAGER.particle_efekt3 = true;
									ALL.FX_MANAGER.particle_z_okrajov1 = true;
								}
								break;


							// Same steps as the 500 case with 750 coins; the countdowns restart
							// before the coins are added, which makes no difference to the result.
							case "open_world_ACTION_LOBBY_750":
								if(SLOTS.je_inter_reklama_ready()){
									
									SLOTS.adtime = Time.time + Random.Range (120, 180);
									SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
									SLOTS.Zobraz_inter_reklamu (true);
									
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().countdown_next(1);
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 750);
									ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + 750;
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									
									SLOTS.refresh_money ();
									
									FindObjectOfType<SLOT_WORLDS_MANAGER>().refresh_slot_worlds_visual();
									
									ALL.FX_MANAGER.particle_efekt3 = true;
									ALL.FX_MANAGER.particle_z_okrajov1 = true;
								}
								break;


							// Same steps as the 750 case with 1000 coins.
							case "open_world_ACTION_LOBBY_1000":
								if(SLOTS.je_inter_reklama_ready()){
									
									SLOTS.adtime = Time.time + Random.Range (120, 180);
									SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
									SLOTS.Zobraz_inter_reklamu (true);
									
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().countdown_next(1);
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000);
									ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + 1000;
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									
									SLOTS.refresh_money ();
									
									FindObjectOfType<SLOT_WORLDS_MANAGER>().refresh_slot_worlds_visual();
									
									ALL.FX_MANAGER.particle_efekt3 = true;
									ALL.FX_MANAGER.particle_z_okrajov1 = true;
								}
								break;







							// Stops a running autospin first, so a tap on the start button during
							// autospin ends it and then starts one spin if none is running.
							case "start spin": 
								stop_autospin_if_active ();
								
								
								
									// The bounce only starts from state 0, so quick repeated taps
									// do not pile up Invoke calls; button_start_spin_state_zero
									// returns it to 0 after half a second.
									if (GameObject.Find ("button_start_spin").GetComponent<scale_by_state> ().state == 0) {
										GameObject.Find ("button_start_spin").GetComponent<scale_by_state> ().state = 1;
										Invoke ("button_start_spin_state_zero", 0.5f);
									}
									
									// total_start_spin itself refuses while a spin runs, so the
									// bounce can play even when no new spin starts.
									total_start_spin ();
								break;

							// The three autospin buttons queue 10, 100 and 5000 spins in
							// SLOTS.auto_spin_TODO and swap the bar auto_spin_bg1 for
							// auto_spin_bg2; stop_autospin_if_active swaps them back.
							case "auto spin 5":
								SLOTS.auto_spin_TODO=10;                      
								setAllButtonsInMainHangarActive("auto_spin_bg1",false); 
								setAllButtonsInMainHangarActive("auto_spin_bg2",true);
								// The start button's child "B1" shows the stop sprite while
								// autospin runs, so the next tap on it goes through "start spin"
								// and ends autospin.
								GameObject.Find("button_start_spin").transform.Find("B1").GetComponent<SpriteRenderer>().sprite=Camera.main.GetComponent<SLOTS>().stop_spin_btn;
								ALL.SLOTS_LINK.refresh_show_minigames();
								break;                

							case "auto spin 20":
								SLOTS.auto_spin_TODO=100;
								setAllButtonsInMainHangarActive("auto_spin_bg1",false); 
								setAllButtonsInMainHangarActive("auto_spin_bg2",true);
								GameObject.Find("button_start_spin").transform.Find("B1").GetComponent<SpriteRenderer>().sprite=Camera.main.GetComponent<SLOTS>().stop_spin_btn;
								ALL.SLOTS_LINK.refresh_show_minigames();
								break;


							case "auto spin 100":
								SLOTS.auto_spin_TODO=5000;
								setAllButtonsInMainHangarActive("auto_spin_bg1",false); 
								setAllButtonsInMainHangarActive("auto_spin_bg2",true);
								GameObject.Find("button_start_spin").transform.Find("B1").GetComponent<SpriteRenderer>().sprite=Camera.main.GetComponent<SLOTS>().stop_spin_btn;
								ALL.SLOTS_LINK.refresh_show_minigames();
								break;

							







							// Changing the bet ends autospin and is refused while the reels spin.
							case "bet":
								stop_autospin_if_active ();
								if (!SLOTS.spinning_in_progress) {
									
									// The bet steps up by one and wraps to 1 past
									// SLOTS.calculate_current_bet_maximum(): with a maximum of 5,
									// 5 becomes 1.
									if (PlayerPrefs.GetInt ("bet") < SLOTS.calculate_current_bet_maximum ()) {
										SLOTS.set_bet (PlayerPrefs.GetInt ("bet") + 1);
									} else {
										SLOTS.set_bet (1);
									}
									// A manual bet change always turns max bet off.
									PlayerPrefs.SetInt ("max_bet", 0);
									SLOTS.max_bet_refresh (true);
								}
								break;

							// Toggles the max_bet key between 0 and 1 even during a spin, unlike
							// the bet and lines buttons.
							case "max bet":
								if (PlayerPrefs.GetInt ("max_bet") == 0) {
									PlayerPrefs.SetInt ("max_bet", 1);
								} else {
									PlayerPrefs.SetInt ("max_bet", 0);
								}
								// max_bet_refresh gets false while autospin queues spins and true
								// otherwise.
								if (SLOTS.auto_spin_TODO > 0) {
									SLOTS.max_bet_refresh (false);
								} else {
									SLOTS.max_bet_refresh (true);
								}
								break;







							// Lines step 1 to 20 and wrap: 20 becomes 1. The stake is then
							// refreshed, since it depends on the line count.
							case "lines":
								if (!SLOTS.spinning_in_progress) {
									if (PlayerPrefs.GetInt ("lines") < 20) {
										Camera.main.GetComponent<SLOTS> ().set_lines (PlayerPrefs.GetInt ("lines") + 1);
									} else {
										Camera.main.GetComponent<SLOTS> ().set_lines (1);
									}
									SLOTS.refresh_bet ();
								}
								break;

							// Sets 20 lines, the top of the cycle above.
							case "max lines":
								if (!SLOTS.spinning_in_progress) {
									Camera.main.GetComponent<SLOTS> ().set_lines (20);
									SLOTS.refresh_bet ();
								}
								break;






							


							// Opening options ends autospin and is refused while the reels spin.
							case "open options":
								stop_autospin_if_active ();
								if (!SLOTS.spinning_in_progress) {
									// The screen is moved to z -20, in front of the game, before
									// it scales in.
									GameObject.Find ("options_screen").transform.position = new Vector3 (0, 0, -20f);
									GameObject.Find ("options_screen").GetComponent<scale_by_state> ().state = 1;							
									// move_away_when_too_small off keeps the screen in place while
									// it grows; the close case sets it back to true so the shrunk
									// screen is moved away.
									GameObject.Find ("options_screen").GetComponent<scale_by_state> ().move_away_when_too_small = false;
									refresh_options_visual ();
								}
								break;

							case "close options":
								// The space options menu's close button takes this action too.
								if (GameEngine.OPTIONS_OPENED) {
									close_options ();
								}
								// The slot options screen is closed in every case, whether or not
								// the space options were open.
								GameObject.Find ("options_screen").GetComponent<scale_by_state> ().state = 0;
								GameObject.Find ("options_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;								
								break;

							







							// Opening the boost chain closes the bonus screen behind it and
							// refreshes which boost step can be pressed.
							case "open boost":
								GameObject.Find ("boost_screen").GetComponent<goTo2> ().state = 1;
								GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().state = 0;
								GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;
								refresh_boost ();
								break;

							case "close boost":
								GameObject.Find ("boost_screen").GetComponent<goTo2> ().state = 0;
								break;

							case "start shell game":
								FindObjectOfType<SHELL_MANAGER> ().start_shuffle ();
								break;

							// The shells are numbered 0 to 2 for SHELL_MANAGER.choose_win, while
							// the chests below pass 1 to 3.
							case "shell1":
								FindObjectOfType<SHELL_MANAGER> ().choose_win (0);
								break;
							
							case "shell2":
								FindObjectOfType<SHELL_MANAGER> ().choose_win (1);
								break;
							
							case "shell3":
								FindObjectOfType<SHELL_MANAGER> ().choose_win (2);
								break;


							// Chest numbers go to TREASURE_MANAGER_SCRIPT.choose_win from 1,
							// unlike the shells.
							case "chest1":
								FindObjectOfType<TREASURE_MANAGER_SCRIPT> ().choose_win (1);
								break;
							case "chest2":
								FindObjectOfType<TREASURE_MANAGER_SCRIPT> ().choose_win (2);
								break;
							case "chest3":
								FindObjectOfType<TREASURE_MANAGER_SCRIPT> ().choose_win (3);
								break;


							

							// Seven steps of the boost chain; refresh_boost leaves only the next
							// step tappable, so they are taken in order.
							case "boost 1": case "boost 2": case "boost 3": case "boost 4": case "boost 5": case "boost 6": case "boost 7":
								// Nothing happens without SLOTS.je_inter_reklama_ready(), not even
								// the chain reset of step 7; refresh_boost still runs below.
								if(SLOTS.je_inter_reklama_ready()){
									// Example: "boost 3".Split(' ') gives "boost" and "3", so
									// ALL.pom_int is 3.
									ALL.pom_int = int.Parse (akciaPoKliknuti.Split (' ') [1]);
									
									// A step already taken ("boost n" is 1) gives nothing again.
									if (PlayerPrefs.GetInt ("boost " + ALL.pom_int) == 0) {
										
										ALL.FX_MANAGER.particle_efekt2 = true;
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										// Steps 4 and 7 always call Zobraz_inter_reklamu(true);
										// the others pass true or false with even odds, since
										// Random.Range(0, 100) < 50 holds for 50 of its 100
										// values.
										if (ALL.pom_int == 4 || ALL.pom_int == 7) {
											SLOTS.Zobraz_inter_reklamu (true);
										} else if (Random.Range (0, 100) < 50) {
											SLOTS.Zobraz_inter_reklamu (true);
										} else {
											SLOTS.Zobraz_inter_reklamu (false);
										}
										
										// The step is marked and "current boost" moves on, which
										// makes the following step the tappable one.
										PlayerPrefs.SetInt ("boost " + ALL.pom_int, 1);
										PlayerPrefs.SetInt ("current boost", PlayerPrefs.GetInt ("current boost") + 1);
										
										// Steps 1, 2, 3, 5 and 6 pay 125, 150, 175, 200 and 250
										// coins; steps 4 and 7 keep 0 and open a minigame instead.
										int reward = 0;
										switch (ALL.pom_int) {
										case 1: 
											reward = 125;
											break;
											
										case 2: 
											reward = 150;
											break;
											
										case 3: 
											reward = 175;
											break;
											
										case 5: 
											reward = 200;
											break;
											
										case 6: 
											reward = 250;
											break;
										}
										
										
										// The done mark is set here at once; refresh_boost sets it
										// from the key as well.
										if (reward != 0) {
											GameObject.Find ("bst_" + ALL.pom_int + "_done").GetComponent<SpriteRenderer> ().enabled = true;
											
											PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + reward);
											GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
											go.GetComponent<TextMesh> ().text = "+" + reward;
											ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
											
											SLOTS.refresh_money ();
										} else if (PlayerPrefs.GetInt ("SECRET MINIGAME COUNTER") == 0) {
											
											// With SECRET MINIGAME COUNTER at 0, only three games
											// exist: 0 to 24 wheel (25%), 25 to 54 shell (30%), 55
											// to 99 cards (45%).
											int chance = Random.Range (0, 100);
											if (chance < 25) {
												START_MINIGAME_WHEEL ();
											} else if (chance < 55) {
												START_MINIGAME_SHELL ();
											} else {
												START_MINIGAME_CARDS ();
											}
										} else if (PlayerPrefs.GetInt ("SECRET MINIGAME COUNTER") == 1) {
											
											// With one secret minigame unlocked, the treasure game
											// joins and each of the four games gets 25 of the 100
											// values.
											int chance = Random.Range (0, 100);
											if (chance < 25) {
												START_MINIGAME_WHEEL ();
											} else if (chance < 50) {
												START_MINIGAME_SHELL ();
											} else if (chance < 75) {
												START_MINIGAME_TREASURE ();
												
											} else {
												START_MINIGAME_CARDS ();
											}
											
										} else if (PlayerPrefs.GetInt ("SECRET MINIGAME COUNTER") >= 2) {
											
											// From two unlocks on, the dice game joins and each of
											// the five games gets 20%.
											int chance = Random.Range (0, 100);
											if (chance < 20) {
												START_MINIGAME_WHEEL ();
											} else if (chance < 40) {
												START_MINIGAME_SHELL ();
											} else if (chance < 60) {
												START_MINIGAME_TREASURE ();
											} else if (chance < 80) {
												START_MINIGAME_DICE ();
											} else {
												START_MINIGAME_CARDS ();
											}
										}
									}
									
									// Step 7 ends the chain: all seven keys and "current boost" go
									// back to 0, so step 1 is tappable again, and "boost done
									// seven" counts the finished chains.
									if (ALL.pom_int == 7) {
										
										for (int w = 1; w <= 7; w++) {
											PlayerPrefs.SetInt ("boost " + w, 0);
										}
										
										PlayerPrefs.SetInt ("current boost", 0);
										PlayerPrefs.SetInt ("boost done seven", PlayerPrefs.GetInt ("boost done seven") + 1);    
									}
								}
								// The done marks and the tappable step are refreshed even when
								// nothing was taken.
								refresh_boost ();
								break;

							


							

							case "open bonus":
								open_bonus_screen ();
								break;
							
							case "close bonus":
								GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().state = 0;
								GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;
								break;



							


							// Going back to the lobby is the reverse of prepare_world: the game
							// screen loses its taps and the lobby, slider and hourly wheel come
							// back.
							case "return to menu":
								stop_autospin_if_active ();
								if (!SLOTS.spinning_in_progress) {
									
									// Only taps are switched; the screens' sprites stay as they
									// are and are covered or moved by their own components.
									setAllTapsActive (GameObject.Find ("button_home_posuvnik"), true);                                
									setAllTapsActive (GameObject.Find ("game_screen"), false);                                
										setAllTapsActive (GameObject.Find ("tittle_screen"), true);
									
									GameObject.Find ("POSUV_SVETOV").GetComponent<SLOT_WORLDS_MANAGER>().enabled = true;
									GameObject.Find ("POSUV_SVETOV").GetComponent<pos_restraint>().tick();
									GameObject.Find ("POSUV_SVETOV").GetComponent<SLOT_WORLDS_MANAGER>().refresh_slot_worlds_visual ();

									GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<WOF_HOURLY>().enabled = true;
									GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().enabled = true;
									GameObject.Find ("txt_wheel_of_fortune_timer").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find ("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled = true;
									GameObject.Find ("wheel_of_fortune_HOURLY_SR").GetComponent<FX_CONTINUITY>().enabled = true;

									// When the hourly wheel is ready, a short shine effect points
									// at it on arrival in the lobby.
									if(GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().ready_to_action){
										ALL.FX_MANAGER.ziara_zospodu_kratka = true;
									}
								}
								break;

							







							// The paytable ends autospin and opens only while no spin runs.
							case "paytable":
								stop_autospin_if_active ();
								
								if (!SLOTS.spinning_in_progress) {
									GameObject.Find ("paytable_screen").transform.position = new Vector3 (0, 0, -12);
									GameObject.Find ("paytable_screen").GetComponent<scale_by_state> ().state = 1;
									GameObject.Find ("paytable_screen").GetComponent<scale_by_state> ().move_away_when_too_small = false;
								
								// Each slot world owns 10 consecutive symbol sprites. For world 2,
								// symboly_1 shows item_sprites[0 + 20] and symboly_10 shows
								// item_sprites[29].
								for(int i=1;i<=10;i++){
										GameObject.Find ("symboly_" + i).GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<SLOTS>().item_sprites[i-1+ PlayerPrefs.GetInt("world")*10];
									}
								}
							break;

							case "close paytable":
								GameObject.Find ("paytable_screen").GetComponent<scale_by_state> ().state = 0;
								GameObject.Find ("paytable_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;
								
							break;





							// The coin shop ends autospin but opens even during a spin.
							case "open purchace":
								stop_autospin_if_active ();

								setAllTapsActive (GameObject.Find ("purchase_screen"), true);

								GameObject.Find ("purchase_screen").transform.position = new Vector3 (0, 0, -60f);
								GameObject.Find ("purchase_screen").GetComponent<scale_by_state> ().state = 1;
								GameObject.Find ("purchase_screen").GetComponent<scale_by_state> ().move_away_when_too_small = false;
								// The texts of tiles 2 to 6 show the prices of the products
								// purchace1 to purchace5, one number lower, because tile 1 is the
								// free pack with no product.
								zisti_cenu_purchase_produktu ("purchace1", GameObject.Find ("purchace_2_text_cena").GetComponent<TextMesh> (), string.Empty);
								zisti_cenu_purchase_produktu ("purchace2", GameObject.Find ("purchace_3_text_cena").GetComponent<TextMesh> (), string.Empty);
								zisti_cenu_purchase_produktu ("purchace3", GameObject.Find ("purchace_4_text_cena").GetComponent<TextMesh> (), string.Empty);							
								zisti_cenu_purchase_produktu ("purchace4", GameObject.Find ("purchace_5_text_cena").GetComponent<TextMesh> (), string.Empty);
								zisti_cenu_purchase_produktu ("purchace5", GameObject.Find ("purchace_6_text_cena").GetComponent<TextMesh> (), string.Empty);

								// The free pack is dimmed once used: (2 × black + white) / 3 is
								// RGB 1/3, 1/3, 1/3 with alpha 1.
								if (PlayerPrefs.GetInt ("free_purchace_used") != 0) {
									GameObject.Find ("purchace_1").GetComponent<SpriteRenderer> ().color = (Color.black * 2 + Color.white) / 3;
								} else {
									GameObject.Find ("purchace_1").GetComponent<SpriteRenderer> ().color = Color.white;
								}
								break;

							case "close purchace":
								BRUTAL_CLOSE_PURCHASE ();
								break;





							case "exit confirm no":
								SLOTS.exit_countdown=1;
								break;

							case "exit confirm yes":
								Application.Quit ();
								break;





							// The four setting keys toggle between 0 (on) and 1 (off);
							// refresh_options then applies them to the audio sources and the
							// vibration flag and redraws the crosses.
							case "music":
								if (PlayerPrefs.GetInt ("music") == 0) {
									PlayerPrefs.SetInt ("music", 1);
								} else {
									PlayerPrefs.SetInt ("music", 0);
								}
								refresh_options ();
								break;

							case "sounds":
								if (PlayerPrefs.GetInt ("sounds") == 0) {
									PlayerPrefs.SetInt ("sounds", 1);
								} else {
									PlayerPrefs.SetInt ("sounds", 0);
								}
								refresh_options ();
								break;

							case "vibration":
								if (PlayerPrefs.GetInt ("vibration") == 0) {
									PlayerPrefs.SetInt ("vibration", 1);
								} else {
									PlayerPrefs.SetInt ("vibration", 0);
								}
								refresh_options ();
								break;

							case "notifications":
								if (PlayerPrefs.GetInt ("notifications") == 0) {
									PlayerPrefs.SetInt ("notifications", 1);
								} else {
									PlayerPrefs.SetInt ("notifications", 0);
								}
								refresh_options ();
								break;





							case "wheel of fortune spin": 	
								ALL.SLOTS_LINK.roztoc_koleso ();
								break;

								

							// The free pack pays 1000 coins only while "free_purchace_used" is 0
							// and then sets it to 1, so it can be taken once.
							case "purchace 1":
								
								if (PlayerPrefs.GetInt ("free_purchace_used") == 0) {
									PlayerPrefs.SetInt ("free_purchace_used", 1);
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000);
									SLOTS.refresh_money ();

									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+1000";
								}
								// This check runs after the grant, so the first tap both pays and
								// dims the tile.
								if (PlayerPrefs.GetInt ("free_purchace_used") != 0) {
									GameObject.Find ("purchace_1").GetComponent<SpriteRenderer> ().color = (Color.black * 2 + Color.white) / 3;
									// The sound manager's soundless flag is set on every tap of a
									// used free pack, including the first one.
									Camera.main.GetComponent<SOUND_MANAGER> ().soundless = true;
								} else {
									GameObject.Find ("purchace_1").GetComponent<SpriteRenderer> ().color = Color.white;
								}
								break;

							// Tiles 2 to 6 start store purchases of purchace1 to purchace5; the
							// coins are credited by PaymentsScript after a successful payment.
							case "purchace 2":
								PaymentsScript.Instance.BuyItem ("purchace1");
								break;
							
							case "purchace 3":
								PaymentsScript.Instance.BuyItem ("purchace2");
								break;
							
							case "purchace 4":
								PaymentsScript.Instance.BuyItem ("purchace3");
								break;

							
							case "purchace 5":
								PaymentsScript.Instance.BuyItem ("purchace4");
								break;


							case "purchace 6":
								PaymentsScript.Instance.BuyItem ("purchace5");
								break;
								



									// Toggles fast_mode between 0 and 1, and
									// SLOTS.fast_mode_refresh applies it.
									case "fast mode":
										if (PlayerPrefs.GetInt ("fast_mode") == 0) {
											PlayerPrefs.SetInt ("fast_mode", 1);
										} else {
											PlayerPrefs.SetInt ("fast_mode", 0);
										}

										SLOTS.fast_mode_refresh ();
										break;











							// The level-up reward is taken only once the window has come down
							// below y 7, so a tap while it is still arriving or leaving does
							// nothing.
							case "levelup":
								if (GameObject.Find ("level_up").transform.position.y < 7) {
									GameObject.Find ("level_up").GetComponent<goTo2> ().state = 0;

									// Each claim adds one level and 1000 coins, then refreshes the
									// coin and experience displays.
									PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000);

									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+1000";
									ALL.FX_MANAGER.stars_dazd_z_hora = true;

									SLOTS.refresh_money ();

									Camera.main.GetComponent<SLOTS> ().refresh_experience ();

									// Each level-up grants one free entry of cards, shell or wheel, drawn as
									// boost 4 draws them, with its claim effect; the minigame button shows it.
									int chance = Random.Range (0, 100);
									// Example: chance 40 is not below 25 but is below 55, so a
									// free shell game is added.
									string hra = chance < 25 ? "WHEEL" : chance < 55 ? "SHELL" : "CARDS";
									PlayerPrefs.SetInt ("FREE_MINIGAME_" + hra, PlayerPrefs.GetInt ("FREE_MINIGAME_" + hra) + 1);
									// |= only ever sets a claim flag, so a claim effect that is
									// still pending from before is not cleared by a later draw.
									ALL.FX_MANAGER.claim_wheel |= hra == "WHEEL";
									ALL.FX_MANAGER.claim_shells |= hra == "SHELL";
									ALL.FX_MANAGER.claim_cards |= hra == "CARDS";
									ALL.SLOTS_LINK.refresh_show_minigames ();

									ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual ();
					
									// While the player is in a slot world, prepare_world has
									// turned the title screen's taps off, so its own collider is
									// off. They are turned off again here after the worlds
									// refresh.
									if (!GameObject.Find ("tittle_screen").GetComponent<BoxCollider> ().enabled) {
										setAllTapsActive (GameObject.Find ("tittle_screen"), false);
									}

									// When the level unlocked a world, FX_MANAGER is given that
									// world to show the unlock reward effect.
									if (ALL.SLOT_WORLDS_MANAGER_LINK.new_world_unlocked_on_change_sprite != null) {
										ALL.FX_MANAGER.new_world_unlocked_reward_fx = true;
										ALL.FX_MANAGER.new_world_unlocked = ALL.SLOT_WORLDS_MANAGER_LINK.new_world_unlocked_on_change_sprite;
									}
								}
								break;



								// Speeds up the big-win count-up: the effect ticks 9 per fixed
								// update and its button and text 7.
								case "giga win speedup":
									GameObject.FindGameObjectWithTag ("giga win").GetComponent<FX_CONTINUITY> ().tick_per_fixedupdate = 9;
									GameObject.FindGameObjectWithTag ("giga win").transform.Find ("button").GetComponent<FX_CONTINUITY> ().tick_per_fixedupdate = 7;
									GameObject.FindGameObjectWithTag ("giga win").transform.Find ("txt").GetComponent<money_anim_napocitavanie> ().tick_per_fixedupdate = 7;

									break;

								case "giga win collect":
									// Destroy takes effect only at the end of the frame, so the
									// same object is still found by its tag on the lines below to
									// read its amount.
									Destroy (GameObject.FindGameObjectWithTag ("giga win"));
									ALL.FX_MANAGER.coin_fountain_fx = true;

									// The coins credited are money_goto, the final amount of the
									// count-up, not the number shown at the moment of the tap.
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + GameObject.FindGameObjectWithTag ("giga win").transform.Find ("txt").GetComponent<money_anim_napocitavanie> ().money_goto);
									SLOTS.refresh_money ();

									ALL.FX_MANAGER.mince_dazd_vpravo = true;
									ALL.FX_MANAGER.mince_dazd_vlavo = true;
									ALL.FX_MANAGER.kruhovo_particlovy = true;
									ALL.FX_MANAGER.particle_z_okrajov2 = true;
								
								break;



								// Red passes 0 and black 1 to CARD_MANAGER.farba_vybrana.
								case "card game red":
									FindObjectOfType<CARD_MANAGER>().farba_vybrana(0);
								break;

								case "card game black":
									FindObjectOfType<CARD_MANAGER>().farba_vybrana(1);
									break;

								// Both end buttons call end_game(true), while the extra-offer
								// refusals below pass false.
								case "card game end":
									FindObjectOfType<CARD_MANAGER>().end_game(true);
								break;

								case "dice game end":
									FindObjectOfType<DICE_MANAGER>().end_game(true);
									break;




							

							// The offered amount is read from the button's sprite: 100, 200, 400,
							// 600 or 800 coins; any other sprite pays nothing.
							case "free spins":
								if (SLOTS.je_inter_reklama_ready ()) {
									SLOTS.adtime = Time.time + Random.Range (120, 180);
									SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
									
									// Records at which spin count the offer was taken, from the
									// spin_counter key.
									PlayerPrefs.SetInt ("INGAME_ADV_CLICKED_AT_SPIN", PlayerPrefs.GetInt ("spin_counter"));
									int reward = 0;
									// Only the 100-coin sprite calls Zobraz_inter_reklamu(false);
									// the higher offers pass true.
									if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite100) {
										reward = 100;
										SLOTS.Zobraz_inter_reklamu (false);
									}else if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite200) {
										reward = 200;
										SLOTS.Zobraz_inter_reklamu (true);
									}else if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite400) {
										reward = 400;
										SLOTS.Zobraz_inter_reklamu (true);
									}else if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite600) {
										reward = 600;
										SLOTS.Zobraz_inter_reklamu (true);
									}else if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite800) {
										reward = 800;
										SLOTS.Zobraz_inter_reklamu (true);
									}							
									
									// Coins and effects come only with one of the known sprites.
									if (reward > 0) {
										ALL.FX_MANAGER.particle_z_okrajov1 = true;
										
										PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + reward);
										ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
										ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + reward;
										ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
										SLOTS.refresh_money ();
									}
								}
								
								// The offer button is hidden after every tap, taken or not, even
								// when je_inter_reklama_ready() failed.
								setAllButtonsInMainHangarActive ("button_free_spins", false);
								break;






								// A rating counts only once the window has come down below y 5.6.
								// One to three stars show bg_under4, hold every button for 100
								// frames and send the window up after 1.5 seconds.
								case "rate game star 1":
									// Each star shows itself and every star below it; star 3
									// lights stars 1, 2 and 3.
									if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
										PlayerPrefs.SetInt ("GAME_RATED", 1);
										GameObject.Find ("bg_under4").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
										min_time_to_press_any_button_again = 100;
										ALL.FX_MANAGER.stars_dazd_z_hora=true;
										disable_star_rate_buttons ();
										// delayed_rate_game_up is called by name through Invoke,
										// so renaming it would silently stop this delay.
										Invoke ("delayed_rate_game_up", 1.5f);
									}
									break;

								case "rate game star 2":
									if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
										PlayerPrefs.SetInt ("GAME_RATED", 2);
										GameObject.Find ("bg_under4").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star2").GetComponent<SpriteRenderer> ().enabled = true;
										min_time_to_press_any_button_again = 100;
										ALL.FX_MANAGER.stars_dazd_z_hora=true;
										disable_star_rate_buttons ();
										Invoke ("delayed_rate_game_up", 1.5f);
									}
									break;

								case "rate game star 3":
									if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
										PlayerPrefs.SetInt ("GAME_RATED", 3);
										GameObject.Find ("bg_under4").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star2").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star3").GetComponent<SpriteRenderer> ().enabled = true;
										min_time_to_press_any_button_again = 100;
										ALL.FX_MANAGER.stars_dazd_z_hora=true;
										disable_star_rate_buttons ();
										Invoke ("delayed_rate_game_up", 1.5f);
									}
									break;

								// Four and five stars show bg_over4 and enable its collider, whose
								// tap runs "open google play for rate game"; the window stays
								// down.
								case "rate game star 4":
									if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
										PlayerPrefs.SetInt ("GAME_RATED", 4);
										GameObject.Find ("bg_over4").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("bg_over4").GetComponent<BoxCollider> ().enabled = true;
										GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star2").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star3").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star4").GetComponent<SpriteRenderer> ().enabled = true;
										// A shorter hold of 50 frames, since a second tap on
										// bg_over4 is expected.
										min_time_to_press_any_button_again = 50;
										ALL.FX_MANAGER.stars_dazd_z_hora=true;
										disable_star_rate_buttons ();
									}
									break;

								case "rate game star 5":
									if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
										PlayerPrefs.SetInt ("GAME_RATED", 5);
										GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star2").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star3").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star4").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("star5").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("bg_over4").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("bg_over4").GetComponent<BoxCollider> ().enabled = true;
										min_time_to_press_any_button_again = 50;
										ALL.FX_MANAGER.stars_dazd_z_hora=true;
										disable_star_rate_buttons ();
									}
									break;

								// Opens the game's store page, turns bg_over4's collider off so it
								// cannot fire twice, and sends the window up after 1.5 seconds.
								case "open google play for rate game":
									Application.OpenURL ("https://play.google.com/store/apps/details?id=com.qualano.GoldSlots_CasinoJackpot");
									GameObject.Find ("bg_over4").GetComponent<BoxCollider> ().enabled = false;
									Invoke ("delayed_rate_game_up", 1.5f);
									break;

								// Declining uses a looser position limit (y below 5.95) than the
								// stars.
								case "not rate game now":
									if (GameObject.Find ("rate_game_window").transform.position.y < 5.95f) {

										// Only an unrated game restarts the window's countdown, so
										// it asks again later.
										if (PlayerPrefs.GetInt ("GAME_RATED") == 0) {
											GameObject.Find ("rate_game_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
										}

										delayed_rate_game_up ();
									}
									break;
									
										








									// Each sale offer starts its purchace200, purchace300,
									// purchace400 or purchace1000 purchase and shrinks its offer
									// faster and faster out of sight; the coins come through
									// PaymentsScript.
									case "SALE 200 YES":
										PaymentsScript.Instance.BuyItem ("purchace200");

										GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									break;

									case "SALE 300 YES":
										PaymentsScript.Instance.BuyItem ("purchace300");
										
										GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									break;

								case "SALE 400 YES":
										PaymentsScript.Instance.BuyItem ("purchace400");
										
										GameObject.Find("SALE_400").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("SALE_400").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									break;

								case "SALE 1000 YES":
										PaymentsScript.Instance.BuyItem ("purchace1000");
										
										GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("SALE_1000").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									break;




								// Refusing a sale restarts its countdown with countdown_next(1)
								// before hiding it.
								case "SALE 200 NOT NOW":

									GameObject.Find("SALE_200").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = true;

									break;

								case "SALE 300 NOT NOW":
									
									GameObject.Find("SALE_300").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									break;

								case "SALE 400 NOT NOW":
									
									GameObject.Find("SALE_400").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("SALE_400").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("SALE_400").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									break;

								case "SALE 1000 NOT NOW":
									
									GameObject.Find("SALE_1000").GetComponent<DateTime_CHECKER>().countdown_next(1);
									GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("SALE_1000").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									break;
									
									
								



								// The accepting action offers all require
								// SLOTS.je_inter_reklama_ready(); without it the offer stays open
								// and nothing is granted.
								case "ACTION 500 YES":
									if(SLOTS.je_inter_reklama_ready ()){

										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
										
										GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_500").GetComponent<scale_by_state>().hide_faster_and_faster = true;
										
										PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 500);
										ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
										ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + 500;
										ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
										SLOTS.refresh_money ();
										
										// An accepted offer restarts its countdown with
										// countdown_next(1); each NOT NOW below passes 2 instead.
										GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().countdown_next(1);
									}
								break;

								case "ACTION 500 NOT NOW":
									
									// The refusals of the action offers pass 2 to countdown_next,
									// where acceptance passes 1.
									GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_500").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;






								// Adds 100 to the XP BOOST counter and brings in the XP boost
								// marker (goTo2 state 1).
								case "ACTION XP BOOST YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
	
										// The counters of these offers add up; a new grant is
										// added to whatever is left.
										PlayerPrefs.SetInt("XP BOOST COUNTER" , PlayerPrefs.GetInt("XP BOOST COUNTER")+100);
										ALL.FX_MANAGER.stars_dazd_z_hora = true;
										
										GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state=1;
										
										GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().hide_faster_and_faster = true;
										
										GameObject.Find("ACTION_XP_BOOST").GetComponent<DateTime_CHECKER>().countdown_next(1);
									}
								break;
								
								case "ACTION XP BOOST NOT NOW":
									
									GameObject.Find("ACTION_XP_BOOST").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;






								// Adds 50 hyper spins. The print writes the counter's value before
								// the grant, whether or not the offer goes on.
								case "ACTION HYPER SPINS YES":
								print(PlayerPrefs.GetInt("HYPER SPINS COUNTER"));

									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
									
									PlayerPrefs.SetInt("HYPER SPINS COUNTER" , PlayerPrefs.GetInt("HYPER SPINS COUNTER")+50);
									ALL.FX_MANAGER.stars_dazd_z_hora = true;
									
									GameObject.Find("action_visual_HYPER_SPINS").GetComponent<goTo2>().state=1;
									
										GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									GameObject.Find("ACTION_HYPER_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
									}
								break;

								case "ACTION HYPER SPINS NOT NOW":
									
									GameObject.Find("ACTION_HYPER_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;







								// Adds 20 to the 2X LUCK counter, 10 more than the lobby award
								// above.
								case "ACTION 2X LUCK YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
									
									PlayerPrefs.SetInt("2X LUCK COUNTER" , PlayerPrefs.GetInt("2X LUCK COUNTER")+20);
									ALL.FX_MANAGER.stvorlistok_dazd_z_hora = true;
									
									GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state=1;
									
										GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									GameObject.Find("ACTION_2X_LUCK").GetComponent<DateTime_CHECKER>().countdown_next(1);
									}
								break;
								
								case "ACTION 2X LUCK NOT NOW":
									
									GameObject.Find("ACTION_2X_LUCK").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;






								// Adds 10 to the 2X WINS counter.
								case "ACTION 2X WINS YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
									
									PlayerPrefs.SetInt("2X WINS COUNTER" , PlayerPrefs.GetInt("2X WINS COUNTER")+10);
									ALL.FX_MANAGER.ruby_dazd_z_hora = true;
									
									GameObject.Find("action_visual_2X_WINS").GetComponent<goTo2>().state=1;
									
										GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									GameObject.Find("ACTION_2X_WINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
									}
								break;
								
								case "ACTION 2X WINS NOT NOW":
									
									GameObject.Find("ACTION_2X_WINS").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;






								// Adds 10 to the FREE SPINS COUNTER with the same steps as the
								// other action offers, except that it sets no falling effect.
								case "ACTION FREE SPINS YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
									
									PlayerPrefs.SetInt("FREE SPINS COUNTER" , PlayerPrefs.GetInt("FREE SPINS COUNTER")+10);
									
									GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state=1;
									
										GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									GameObject.Find("ACTION_FREE_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
									}
								break;
								
								case "ACTION FREE SPINS NOT NOW":
									
									GameObject.Find("ACTION_FREE_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;






								// Raises SECRET WORLD COUNTER by one; no world opens here.
								case "ACTION UNLOCK NEW WORLD YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
										
										PlayerPrefs.SetInt("SECRET WORLD COUNTER" , PlayerPrefs.GetInt("SECRET WORLD COUNTER")+1);	
										
										GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().hide_faster_and_faster = true;
										
										GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<DateTime_CHECKER>().countdown_next(1);
									}
								break;
								
								case "ACTION UNLOCK NEW WORLD NOT NOW":
									
									GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;






								// Raises SECRET MINIGAME COUNTER by one, which also widens the
								// boost chain's minigame draw above.
								case "ACTION UNLOCK MINIGAME YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
										
										PlayerPrefs.SetInt("SECRET MINIGAME COUNTER" , PlayerPrefs.GetInt("SECRET MINIGAME COUNTER")+1);
										
										GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().hide_faster_and_faster = true;
										
										GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<DateTime_CHECKER>().countdown_next(1);
										
										// The first unlock plays the treasure game at once and the
										// second the dice game; later unlocks start nothing.
										if(PlayerPrefs.GetInt("SECRET MINIGAME COUNTER")==1){
											START_MINIGAME_TREASURE();
										}else if(PlayerPrefs.GetInt("SECRET MINIGAME COUNTER")==2){
											START_MINIGAME_DICE();
										}
									}
								break;
								
								case "ACTION UNLOCK MINIGAME NOT NOW":
									
									GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;






								// Sets spin_counter to the value stored under "levelup_req_spins_"
								// plus the current level.
								case "ACTION LEVELUP YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
	
									PlayerPrefs.SetInt("spin_counter" , PlayerPrefs.GetInt("levelup_req_spins_"+PlayerPrefs.GetInt("level")));
									
									GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									GameObject.Find("ACTION_LEVELUP").GetComponent<DateTime_CHECKER>().countdown_next(1);
									}
								break;
								
								case "ACTION LEVELUP NOT NOW":
									
									GameObject.Find("ACTION_LEVELUP").GetComponent<DateTime_CHECKER>().countdown_next(2);
									GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
								break;






								// Accepting the extra wheel spin refreshes the wheel's prize info
								// with its total so far and hides the dark start button, so the
								// wheel can be spun again.
								case "ACTION EXTRA SPIN YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
										
										GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().hide_faster_and_faster = true;
										
										ALL.FX_MANAGER.fx_a_extra_spin = true;
										ALL.FX_MANAGER.particle_efekt1 = true;
										
										FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().refresh_wheel_vyhry_info(FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);
										
										setAllButtonsInMainHangarActive("button_wheel_start_spin_dark",false);
									}
								break;
								
								// Refusing the extra spin closes the offer and ends the wheel
								// session through SLOTS.end_wos.
								case "ACTION EXTRA SPIN NOT NOW":
									
									GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().hide_faster_and_faster = true;
									
									 ALL.SLOTS_LINK.end_wos();
									
								break;






								// One more chest may be opened; refusing ends the treasure game
								// with end_game(false).
								case "ACTION EXTRA CHEST YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
										
										// The count of openings left is raised on the live
										// TREASURE_MANAGER_SCRIPT, so the game must still be open
										// when this offer is tapped.
										FindObjectOfType<TREASURE_MANAGER_SCRIPT>().number_of_openings+=1;
										
										GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().hide_faster_and_faster = true;                                
										
										ALL.FX_MANAGER.particle_efekt1 = true;
									}
								break;
								
								case "ACTION EXTRA CHEST NOT NOW":
									
									GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().hide_faster_and_faster = true;  
									FindObjectOfType<TREASURE_MANAGER_SCRIPT>().end_game(false);
									
								break;






								// Accepting makes DICE_MANAGER roll once more; refusing ends the
								// dice game with end_game(false).
								case "ACTION EXTRA DICE YES":
									if(SLOTS.je_inter_reklama_ready ()){
										
										SLOTS.adtime = Time.time + Random.Range (120, 180);
										SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
										
										SLOTS.Zobraz_inter_reklamu (true);
										
										FindObjectOfType<DICE_MANAGER>().makeExtraDiceRoll();
										
										GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 0;
										GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().hide_faster_and_faster = true;                                
										
										ALL.FX_MANAGER.particle_efekt1 = true;
									}
								break;
								
								case "ACTION EXTRA DICE NOT NOW":
									
									GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 0;
									GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().hide_faster_and_faster = true;  
									FindObjectOfType<DICE_MANAGER>().end_game(false);
									
								break;








								// The five counter buttons show the counter's current value as a
								// large white label at the button, reusing the reward label
								// prefab.
								case "shouw count hyper spins":
									
									// z -8.5 puts the label in front of the game screen regardless
									// of the button's own depth.
									ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, 
									                                       new Vector3(transform.position.x,transform.position.y,-8.5f), 
									                                       new Quaternion ());
									ALL.pom_obj.GetComponent<TextMesh> ().text = ""+PlayerPrefs.GetInt("HYPER SPINS COUNTER");
									// odpocet 450 keeps the label longer, and alpha_multiply 0.25
									// with move_up 0.01 makes it fade and rise more slowly than a
									// reward label.
									ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet=450;
									ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply=0.25f;
									ALL.pom_obj.GetComponent<UpAndFade>().move_up=0.01f;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize=350;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color=Color.white;
								break;




								case "shouw count 2x luck":
									
									ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, 
									                                       new Vector3(transform.position.x,transform.position.y,-8.5f), 
									                                       new Quaternion ());
									ALL.pom_obj.GetComponent<TextMesh> ().text = ""+PlayerPrefs.GetInt("2X LUCK COUNTER");
									ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet=450;
									ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply=0.25f;
									ALL.pom_obj.GetComponent<UpAndFade>().move_up=0.01f;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize=350;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color=Color.white;
								break;



								case "shouw count xp boost":
									
									ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, 
									                                       new Vector3(transform.position.x,transform.position.y,-8.5f), 
									                                       new Quaternion ());
									ALL.pom_obj.GetComponent<TextMesh> ().text = ""+PlayerPrefs.GetInt("XP BOOST COUNTER");
									ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet=450;
									ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply=0.25f;
									ALL.pom_obj.GetComponent<UpAndFade>().move_up=0.01f;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize=350;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color=Color.white;
								break;
								
								case "shouw count 2x wins":
									
									ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, 
									                                       new Vector3(transform.position.x,transform.position.y,-8.5f), 
									                                       new Quaternion ());
									ALL.pom_obj.GetComponent<TextMesh> ().text = ""+PlayerPrefs.GetInt("2X WINS COUNTER");
									ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet=450;
									ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply=0.25f;
									ALL.pom_obj.GetComponent<UpAndFade>().move_up=0.01f;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize=350;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color=Color.white;
								break;
								
								case "shouw count free spins":
									
									ALL.pom_obj = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, 
									                                       new Vector3(transform.position.x,transform.position.y,-8.5f), 
									                                       new Quaternion ());
									ALL.pom_obj.GetComponent<TextMesh> ().text = ""+PlayerPrefs.GetInt("FREE SPINS COUNTER");
									ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet=450;
									ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply=0.25f;
									ALL.pom_obj.GetComponent<UpAndFade>().move_up=0.01f;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize=350;
									ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color=Color.white;
								break;



							// Odd passes 0 and even 1 to DICE_MANAGER.hod_kocky, each with 1f as
							// the second argument.
							case "dice game odd":
								FindObjectOfType<DICE_MANAGER> ().hod_kocky (0, 1f);
								break;

							case "dice game even":
								FindObjectOfType<DICE_MANAGER> ().hod_kocky (1, 1f);
								break;







							// Resets the rating to 0 so the window starts unrated, brings it down
							// (goTo2 state 1) and holds all buttons for 60 frames.
							case "options rate game":
								PlayerPrefs.SetInt ("GAME_RATED", 0);

								GameObject.Find ("rate_game_window").GetComponent<goTo2> ().state = 1;
								min_time_to_press_any_button_again = 60;
								break;




							// Days 1 to 6 pay 1000, 1250, 1500, 1750, 2000 and 3000 coins, each
							// only while its own key is 0, so a day cannot be claimed twice.
							case "daily bonus 1":

								if (PlayerPrefs.GetInt ("daily bonus 1") == 0) {
									PlayerPrefs.SetInt ("daily bonus 1", 1);
									// "current daily bonus" counts the days taken; day 7 below
									// sets it back to 1.
									PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
									
									// The window goes up 1.5 seconds later through an Invoke, so
									// the reward effects below play while it is still visible.
									delayed_daily_bonus_hide ();
									
									GameObject.Find ("db_1_done").GetComponent<SpriteRenderer> ().enabled = true;
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000);
									
									// Each claim restarts the window's countdown with
									// countdown_next(1), so the next day waits for it.
									GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);

									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+1000";
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									SLOTS.refresh_money ();
									ALL.FX_MANAGER.particle_efekt2=true;
								}
								
								break;




							case "daily bonus 2":

								if (PlayerPrefs.GetInt ("daily bonus 2") == 0) {
									PlayerPrefs.SetInt ("daily bonus 2", 1);
									PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
									
									delayed_daily_bonus_hide ();
									
									GameObject.Find ("db_2_done").GetComponent<SpriteRenderer> ().enabled = true;
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1250);
									
									GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
									
									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+1250";
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									SLOTS.refresh_money ();
									ALL.FX_MANAGER.particle_efekt2=true;
								}
								
								break;




							case "daily bonus 3":

								if (PlayerPrefs.GetInt ("daily bonus 3") == 0) {
									PlayerPrefs.SetInt ("daily bonus 3", 1);
									PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
									
									delayed_daily_bonus_hide ();
									
									GameObject.Find ("db_3_done").GetComponent<SpriteRenderer> ().enabled = true;
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1500);
									
									GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
									
									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+1500";
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									SLOTS.refresh_money ();
									ALL.FX_MANAGER.particle_efekt2=true;
								}
								
								break;
								



							case "daily bonus 4":

								if (PlayerPrefs.GetInt ("daily bonus 4") == 0) {
									PlayerPrefs.SetInt ("daily bonus 4", 1);
									PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
									
									delayed_daily_bonus_hide ();
									
									GameObject.Find ("db_4_done").GetComponent<SpriteRenderer> ().enabled = true;
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1750);
									
									GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
									
									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+1750";
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									SLOTS.refresh_money ();
									ALL.FX_MANAGER.particle_efekt2=true;
								}
								
								break;




							case "daily bonus 5":

								if (PlayerPrefs.GetInt ("daily bonus 5") == 0) {
									PlayerPrefs.SetInt ("daily bonus 5", 1);
									PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
									
									delayed_daily_bonus_hide ();
									
									GameObject.Find ("db_5_done").GetComponent<SpriteRenderer> ().enabled = true;
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 2000);
									
									GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
									
									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+2000";
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									SLOTS.refresh_money ();
									ALL.FX_MANAGER.particle_efekt2=true;
								}
								
								break;




							case "daily bonus 6":

								if (PlayerPrefs.GetInt ("daily bonus 6") == 0) {
									PlayerPrefs.SetInt ("daily bonus 6", 1);
									PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
									
									delayed_daily_bonus_hide ();
									
									GameObject.Find ("db_6_done").GetComponent<SpriteRenderer> ().enabled = true;
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 3000);
									
									GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
									
									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+3000";
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									SLOTS.refresh_money ();
									ALL.FX_MANAGER.particle_efekt2=true;
								}
								
								break;




							// Day 7 pays 5000 coins and closes the cycle by setting all seven day
							// keys back to 0, so day 1 can be claimed again.
							case "daily bonus 7":

								if (PlayerPrefs.GetInt ("daily bonus 7") == 0) {
									PlayerPrefs.SetInt ("daily bonus 1", 0);
									PlayerPrefs.SetInt ("daily bonus 2", 0);
									PlayerPrefs.SetInt ("daily bonus 3", 0);
									PlayerPrefs.SetInt ("daily bonus 4", 0);
									PlayerPrefs.SetInt ("daily bonus 5", 0);
									PlayerPrefs.SetInt ("daily bonus 6", 0);
									PlayerPrefs.SetInt ("daily bonus 7", 0);
									
									// The counter restarts at 1, not 0, after the seventh day.
									PlayerPrefs.SetInt ("current daily bonus", 1);									
									delayed_daily_bonus_hide ();									
									GameObject.Find ("db_7_done").GetComponent<SpriteRenderer> ().enabled = true;
									
									PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 5000);
									
									GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
									
									GameObject go = (GameObject)Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), new Quaternion ());
									go.GetComponent<TextMesh> ().text = "+5000";
									ALL.FX_MANAGER.mince_dazd_z_dola_nahodily = true;
									SLOTS.refresh_money ();
									ALL.FX_MANAGER.particle_efekt2=true;
								}
								
								break;






							// The hourly wheel opens only when its DateTime_CHECKER is ready; its
							// countdown restarts once the game is open.
							case "wheel of fortune timed":
								if (GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER> ().ready_to_action) {

									START_MINIGAME_WHEEL();
									
									GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER> ().countdown_next (1);
								}
								break;






							// The daily bonus buttons are laid out only when the window's
							// countdown is ready and at most seven days are counted.
							case "daily bonus":

								if (GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().ready_to_action && PlayerPrefs.GetInt("current daily bonus")<=7) {
									DAILY_BONUS_SCRIPT.set_visual_buttons ();
								}

								break;



							// The level-up offer from the bonus screen needs both the level_up
							// countdown and SLOTS.je_inter_reklama_ready().
							case "daily levelup":
								
								if (GameObject.Find ("level_up").GetComponent<DateTime_CHECKER> ().ready_to_action && SLOTS.je_inter_reklama_ready ()) {
									
									SLOTS.adtime = Time.time + Random.Range (120, 180);
									SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
									SLOTS.Zobraz_inter_reklamu (true);
									
									ALL.FX_MANAGER.stars_dazd_z_hora = true;
									
									GameObject.Find ("level_up").GetComponent<DateTime_CHECKER> ().countdown_next (1);
									
									// Same effect as ACTION LEVELUP YES: spin_counter takes the
									// value stored under "levelup_req_spins_" plus the current
									// level.
									PlayerPrefs.SetInt ("spin_counter", PlayerPrefs.GetInt ("levelup_req_spins_" + PlayerPrefs.GetInt ("level")));
									
									GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().state = 0;
									GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;
								}
								break;

								// The minigame button's sprite tells which free game it offers;
								// entering uses up one free entry of that game.
								case "minigame enter":
									stop_autospin_if_active ();
									if (!SLOTS.spinning_in_progress) {
										// Sprites are compared by reference, so the button must
										// use exactly the icons stored in SLOTS; any other sprite
										// enters nothing.
										if (GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_CARDS) {
											PlayerPrefs.SetInt ("FREE_MINIGAME_CARDS", PlayerPrefs.GetInt ("FREE_MINIGAME_CARDS") - 1);
											START_MINIGAME_CARDS ();
										} else if (GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_SHELL) {
											PlayerPrefs.SetInt ("FREE_MINIGAME_SHELL", PlayerPrefs.GetInt ("FREE_MINIGAME_SHELL") - 1);
											START_MINIGAME_SHELL ();											
										} else if (GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_WHEEL) {
											PlayerPrefs.SetInt ("FREE_MINIGAME_WHEEL", PlayerPrefs.GetInt ("FREE_MINIGAME_WHEEL") - 1);
											START_MINIGAME_WHEEL ();
										} else if (GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_TREASURE) {
											PlayerPrefs.SetInt ("FREE_MINIGAME_TREASURE", PlayerPrefs.GetInt ("FREE_MINIGAME_TREASURE") - 1);
											START_MINIGAME_TREASURE ();
										} else if (GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_DICE) {
											PlayerPrefs.SetInt ("FREE_MINIGAME_DICE", PlayerPrefs.GetInt ("FREE_MINIGAME_DICE") - 1);
											START_MINIGAME_DICE ();
										}
										
										// refresh_show_minigames picks which free game the button
										// shows next.
										ALL.SLOTS_LINK.refresh_show_minigames();	
									}
									break;






							// space: wheel, attack, steal, shields, events, spells
							case "button_koleso": TOTAL_SHOW_KOLESO_WINDOW (); break;
							// The space game's wheel spin; klik_roztoc_koleso checks the lock and
							// the spins left.
							case "button_koleso_BFB": klik_roztoc_koleso (); break;
							case "button_UP": delayed_open_main (); break;
							// All three attack choices close the choice window the same way,
							// through GameEngine.
							case "Attack_OPTION_1": case "Attack_OPTION_2": case "Attack_OPTION_3": ALL.GAMEENGINE_LINK.PLAYER_HAS_CLOSED_ATTACKING_CHOOSE_GUI_and_show_WORLD (); break;
							// Shield, attack and steal all let GameEngine choose the target side
							// through vyhra_world_choose_automaticaly.
							case "button_shield_automaticaly": case "button_attack_automaticaly": case "button_steal_automaticaly": ALL.GAMEENGINE_LINK.vyhra_world_choose_automaticaly (); break;
							case "button_give_up": ALL.GAMEENGINE_LINK.event_give_up (); break;
							case "start_orange_spell": ALL.GAMEENGINE_LINK.start_orange_spell (); break;
							case "start_blue_spell": ALL.GAMEENGINE_LINK.start_blue_spell (); break;
							case "start_white_blue_spell": ALL.GAMEENGINE_LINK.start_white_blue_spell (); break;
							// space: start, welcome and tutorial
							case "button_enter_the_game": ALL.GAMEENGINE_LINK.end_welcome_intro(); break;
							case "tutorial item close": tutorial_item_close(); break;
							// space: bazaar, world parts, crafting, moving, upgrades
							case "button_shop": delayed_open_shop_right (); break;
							case "buy_bazzar_item": buy_bazzar_item (); break;
							// Seven planet buttons: 1 to 6 around the planet and 7 in its middle.
							case "world choose 1": case "world choose 2": case "world choose 3": case "world choose 4": case "world choose 5": case "world choose 6": case "world choose 7":
								// Example: "world choose 4".Split(' ') gives "world", "choose",
								// "4", so index 4 goes to world_choose.
								world_choose (int.Parse (akciaPoKliknuti.Split (' ') [2])); break;
							// The world part tools run only once their PlayerPrefs unlock key is
							// non-zero; a locked tool's tap is still counted and logged.
							case "worldpart_klik": if (PlayerPrefs.GetInt ("worldpart_klik_unlocked") != 0) worldpart_klik (gameObject); break;
							case "button_move": if (PlayerPrefs.GetInt ("worldpart_move_unlocked") != 0) worldpart_move (); break;
							case "button_craft": if (PlayerPrefs.GetInt ("worldpart_craft_unlocked") != 0) worldparts_craft_refresh (); break;
							// Example: "volba_3".Split('_') gives "volba" and "3", so craft choice
							// 3 starts.
							case "volba_1": case "volba_2": case "volba_3": case "volba_4": case "volba_5": case "volba_6": worldpart_craft (int.Parse (akciaPoKliknuti.Split ('_') [1])); break;
							case "tlacitko_elements_speed_up": elements_speed_up (); break;
							case "button_upgrade": if (PlayerPrefs.GetInt ("worldpart_upgrade_unlocked") != 0) TOTAL_OPEN_WORLDPART_UPGRADE (); break;
							// The upgrade buttons pass tier 1, 2 or 3 parsed after the underscore.
							case "upgrade_1": case "upgrade_2": case "upgrade_3": worldpart_upgrade (int.Parse (akciaPoKliknuti.Split ('_') [1])); break;
							// space: missions, quests and level-up, purchase shop, spaceship, nebula
							case "button_shop_lavy": delayed_open_shop_left (); break;
							case "FLARE_START": start_selected_mission (); break;
							case "FLARE_CANCEL": TOTAL_CLOSE_DETAIL_OPENED_MISSION (); break;
							case "button_speed_up": speed_up_mission (); break;
							case "button_open_quests": open_close_quests (); break;
							case "Button_level_up1": level_up (); break;
							case "Button_level_up2": level_up_continue (); break;
							case "button_purchace_shop": TOTAL_OPEN_PURCHACE_SHOP (); break;
							case "button_return_from_purchace": TOTAL_CLOSE_PURCHACE_SHOP (); break;
							// Example: "button_purchace_shop_item_5".Split('_') gives "button",
							// "purchace", "shop", "item", "5", so part [4] is item 5.
							case "button_purchace_shop_item_1": case "button_purchace_shop_item_2": case "button_purchace_shop_item_3":
							case "button_purchace_shop_item_4": case "button_purchace_shop_item_5": case "button_purchace_shop_item_6":
								buy_purchace_shop_item (int.Parse (akciaPoKliknuti.Split ('_') [4])); break;
							case "button_spaceship": open_spaceship (); break;
							case "ship_craft_button": craft_ship_part (); break;
							case "button_NEBULA": ALL.WARP_MANAGER_LINK.warp_travel (); break;
							
						}
					}
				}
					}

				}			
			}
		}
		}
	}

	/// <summary>
	/// Kept as a method so other scripts and the reset in Update set the flag the same way.
	/// </summary>
	public void setTriggered (bool b) {
		triggered = b;
	}

	/// <summary>
	/// The button dips to 90% of its size for a tenth of a second.
	/// </summary>
	public void press_animation_go () {
		// Each shrink has a matching grow 0.1 seconds later, so even overlapping presses end at
		// the first scale: 1 becomes 0.9, then 0.81, then back to 0.9 and 1, apart from rounding.
		transform.localScale *= 0.9f;
		// press_animation_back is called by name through Invoke, so renaming it would leave the
		// button shrunk.
		Invoke ("press_animation_back", 0.1f);
	}

	/// <summary>
	/// Divides rather than setting a fixed scale, so a button whose scale is changed elsewhere
	/// keeps that change.
	/// </summary>
	void press_animation_back () {
		transform.localScale /= 0.9f;
	}

	/// <summary>
	/// Shows or hides the named button with its children: their renderers (sprites, texts), colliders
	/// and Button scripts.
	/// </summary>
	public static void setAllButtonsInMainHangarActive (string name, bool active) {
		// GameObject.Find finds only active objects, so the name must belong to an active object
		// in the scene.
		setAllButtonsInMainHangarActive (GameObject.Find (name), active);
	}

	/// <summary>
	/// Taps first, then every renderer under obj, the object itself included.
	/// </summary>
	public static void setAllButtonsInMainHangarActive (GameObject obj, bool active) {
		setAllTapsActive (obj, active);
		// GetComponentsInChildren skips inactive children by default, so renderers under an
		// inactive child keep their state.
		foreach (Renderer r in obj.GetComponentsInChildren<Renderer> ()) {
			r.enabled = active;
		}
	}

	/// <summary>
	/// Turns on or off the taps of every button of a screen and of its children (their colliders and
	/// Button scripts), leaving what the screen shows as it is.
	/// </summary>
	public static void setAllTapsActive (GameObject obj, bool active) {
		// A disabled Button component gets no Update calls, so its action cannot run even if its
		// collider were hit.
		setAllCollidersActive (obj, active);
		setAllButtonScriptsActive (obj, active);
	}

	public static void setAllCollidersActive (string name, bool active) {
		setAllCollidersActive (GameObject.Find (name), active);
	}

	public static void setAllButtonScriptsActive (string name, bool active) {
		setAllButtonScriptsActive (GameObject.Find (name), active);
	}

	static void setAllCollidersActive (GameObject obj, bool active) {
		// Colliders on obj itself are included, which is why the lobby title screen's own collider
		// tells whether its taps are on.
		foreach (Collider c in obj.GetComponentsInChildren<Collider> ()) {
			c.enabled = active;
		}
	}

	static void setAllButtonScriptsActive (GameObject obj, bool active) {
		// Disables this script on obj and every active child, including the caller itself when it
		// lies under obj; code already running in Update still finishes its case.
		foreach (Button b in obj.GetComponentsInChildren<Button> ()) {
			b.enabled = active;
		}
	}

	//-------slot machine: world, spin, autospin
	/// <summary>
	/// Opens slot world index: the game screen takes the buttons from the lobby (the reverse of "return to
	/// menu"), the tile loses its "new" banner and the reels show the world's symbols.
	/// </summary>
	public void prepare_world (int index) {
		// The chosen world is stored in "world"; the paytable and SLOTS read it to pick the
		// world's 10 symbols.
		PlayerPrefs.SetInt ("world", index);
		// The lobby key for this world is set to 1, so the tile's "new" banner is not shown again.
		PlayerPrefs.SetInt ("LOBBY_WORLDS_open_world_" + index, 1);

		// Taps are switched before the lobby scripts are disabled; the order of these groups does
		// not matter within one frame.
		setAllTapsActive (GameObject.Find ("button_home_posuvnik"), false);
		setAllTapsActive (GameObject.Find ("tittle_screen"), false);
		setAllTapsActive (GameObject.Find ("game_screen"), true);

		// The worlds slider and the hourly wheel stop updating while a slot world is open; "return
		// to menu" enables them again.
		GameObject.Find ("POSUV_SVETOV").GetComponent<SLOT_WORLDS_MANAGER> ().enabled = false;
		GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<WOF_HOURLY> ().enabled = false;
		GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER> ().enabled = false;
		GameObject.Find ("txt_wheel_of_fortune_timer").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("wheel_of_fortune_HOURLY_SR").GetComponent<FX_CONTINUITY> ().enabled = false;

		// ukaz_svet shows the chosen world, then the minigame button is refreshed for it.
		ALL.SLOTS_LINK.ukaz_svet ();
		ALL.SLOTS_LINK.refresh_show_minigames ();
	}

	/// <summary>
	/// Starts a spin, unless one runs; without coins for the stake an autospin stops.
	/// </summary>
	public void total_start_spin () {
		// roztoc runs only when no spin is in progress. A false result, no spin started, ends
		// autospin so it does not keep trying.
		if (!SLOTS.spinning_in_progress && !ALL.SLOTS_LINK.roztoc ()) {
			stop_autospin_if_active ();
		}
	}

	/// <summary>
	/// Reached by name through Invoke from the "start spin" case, half a second after the bounce.
	/// </summary>
	public void button_start_spin_state_zero () {
		GameObject.Find ("button_start_spin").GetComponent<scale_by_state> ().state = 0;
	}

	/// <summary>
	/// Ends an autospin: no more spins are queued, and the start button and the autospin buttons are back.
	/// </summary>
	public static void stop_autospin_if_active () {
		// Acts only while spins are queued, and does nothing otherwise, which is why many cases
		// call it before they open anything.
		if (SLOTS.auto_spin_TODO > 0) {
			SLOTS.auto_spin_TODO = 0;
			setAllButtonsInMainHangarActive ("auto_spin_bg2", false);
			setAllButtonsInMainHangarActive ("auto_spin_bg1", true);
			// The start button's child "B1" gets the start sprite back, replacing the stop sprite
			// that the autospin cases set.
			GameObject.Find ("button_start_spin").transform.Find ("B1").GetComponent<SpriteRenderer> ().sprite = ALL.SLOTS_LINK.start_spin_btn;
			ALL.SLOTS_LINK.refresh_show_minigames ();
		}
	}

	//-------minigames, bonus screen, daily bonus
	public void START_MINIGAME_WHEEL () {
		// SLOTS keeps the wheel's KOLESO_ROTATION_SCRIPT, found on the prefab's child "koleso", to
		// spin it later.
		ALL.SLOTS_LINK.koleso = open_minigame<WHEEL_OF_FORTUNE_MANAGER> (ALL.SLOTS_LINK.minigame_wheel_prefab, "WHEEL_GAME").transform.Find ("koleso").GetComponent<KOLESO_ROTATION_SCRIPT> ();
	}

	/// <summary>
	/// The shell game needs no setup beyond its prefab.
	/// </summary>
	public void START_MINIGAME_SHELL () {
		open_minigame<SHELL_MANAGER> (ALL.SLOTS_LINK.minigame_shell_prefab, "SHELL_GAME");
	}

	/// <summary>
	/// The cards game needs its win ladder texts filled after it exists, since nastav_vyhry_minihry
	/// finds them by name.
	/// </summary>
	public void START_MINIGAME_CARDS () {
		open_minigame<CARD_MANAGER> (ALL.SLOTS_LINK.minigame_cards_prefab, "CARDS_GAME");
		nastav_vyhry_minihry ();
	}

	/// <summary>
	/// The treasure game needs no setup beyond its prefab.
	/// </summary>
	public void START_MINIGAME_TREASURE () {
		open_minigame<TREASURE_MANAGER_SCRIPT> (ALL.SLOTS_LINK.minigame_treasure_prefab, "TREASURE_GAME");
	}

	/// <summary>
	/// The dice game also resets its selected-win marker and enables its own camera, found by name
	/// after the prefab is created.
	/// </summary>
	public void START_MINIGAME_DICE () {
		open_minigame<DICE_MANAGER> (ALL.SLOTS_LINK.minigame_dice_prefab, "DICE_GAME");
		nastav_vyhry_minihry ();
		GameObject.Find ("dicewin_selected").GetComponent<goTo2> ().state = 0;
		GameObject.Find ("DICE_CAMERA").GetComponent<Camera> ().enabled = true;
	}

	/// <summary>
	/// Opens a minigame from its prefab, named as its manager finds it and tagged "minigame" (no offer
	/// pops up meanwhile). The manager's end_game fades it out with its colorGoTo_all_sprites_inside,
	/// which then removes it. Gives the game's manager.
	/// </summary>
	static T open_minigame<T> (GameObject prefab, string name) where T : Component {
		stop_autospin_if_active ();
		// Instantiate keeps the prefab's position; the new object's name gets "(Clone)", which the
		// next line replaces.
		GameObject game = Instantiate (prefab);
		game.name = name;
		// The tag "minigame" must exist in the project's tag list, or setting it fails.
		game.tag = "minigame";
		game.GetComponent<colorGoTo_all_sprites_inside> ().destroy_when_timer_procing_is_zero = true;
		// The fade component starts disabled, so the game stays fully shown until its end_game
		// enables it.
		game.GetComponent<colorGoTo_all_sprites_inside> ().enabled = false;
		return game.GetComponent<T> ();
	}

	/// <summary>
	/// The win ladder of the cards and dice games: vyhry_txt<n> is what cashing out after n right
	/// guesses pays (their end_game reads it back).
	/// </summary>
	static void nastav_vyhry_minihry () {
		// Five rungs: vyhry_txt0 shows 0, txt1 250, txt2 500, txt3 1000 and txt4 2500. A game with
		// fewer than five such texts makes the loop fail at the first missing one.
		int[] vyhry = { 0, 250, 500, 1000, 2500 };
		for (int i = 0; i < vyhry.Length; i++) {
			GameObject.Find ("vyhry_txt" + i).GetComponent<TextMesh> ().text = "" + vyhry [i];
		}
	}

	/// <summary>
	/// The boost chain: each step shows done once taken, and only the step after the last one taken
	/// ("current boost") can be pressed.
	/// </summary>
	public void refresh_boost () {
		for (int i = 1; i <= 7; i++) {
			// A step's done mark shows exactly when its key is 1.
			GameObject.Find ("bst_" + i + "_done").GetComponent<SpriteRenderer> ().enabled = PlayerPrefs.GetInt ("boost " + i) == 1;
			// Example: with "current boost" 2, only bst_3 takes taps; after step 7 resets it to 0,
			// only bst_1 does.
			setAllTapsActive (GameObject.Find ("bst_" + i), i == PlayerPrefs.GetInt ("current boost") + 1);
		}
	}

	/// <summary>
	/// Ends autospin, then opens the bonus screen only while no spin runs.
	/// </summary>
	public void open_bonus_screen () {
		stop_autospin_if_active ();
		if (!SLOTS.spinning_in_progress) {
			GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().state = 1;
			GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().move_away_when_too_small = false;
		}
	}

	/// <summary>
	/// The daily bonus window goes away a moment after a day was claimed.
	/// </summary>
	public void delayed_daily_bonus_hide () {
		// daily_bonus_hide is called by name through Invoke; renaming it would leave the window
		// open.
		Invoke ("daily_bonus_hide", 1.5f);
	}

	/// <summary>
	/// Sends the window away (goTo2 state 0).
	/// </summary>
	void daily_bonus_hide () {
		GameObject.Find ("daily_bonus_window").GetComponent<goTo2> ().state = 0;
	}

	//-------coin packs, rating, options
	/// <summary>
	/// Writes the price of a product of the store's catalogue (PaymentAssets), and the suffix, into the text.
	/// </summary>
	public void zisti_cenu_purchase_produktu (string productId, TextMesh target, string suffix = "") {
		// A new PaymentAssets is built on each call, and every pack whose ItemId matches
		// overwrites the text; with no match, the text keeps what it showed.
		foreach (VirtualCurrencyPack pack in new PaymentAssets ().GetCurrencyPacks ()) {
			if (pack.ItemId == productId) {
				// Each pack is assumed to be sold through the market; its price is written
				// followed by the euro sign and the suffix, for example "1.99€" with an empty
				// suffix.
				target.text = string.Empty + ((PurchaseWithMarket)pack.PurchaseType).MarketItem.Price + "€" + suffix;
			}
		}
	}

	/// <summary>
	/// Closes the purchase screen at once: its buttons off, the screen scaled out and moved away.
	/// </summary>
	public void BRUTAL_CLOSE_PURCHASE () {
		// Taps go off first, so no button of the shrinking screen can be hit while it scales out.
		setAllTapsActive (GameObject.Find ("purchase_screen"), false);
		GameObject.Find ("purchase_screen").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("purchase_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;
	}

	/// <summary>
	/// After a rating the stars take no more taps until the window is set back.
	/// </summary>
	public void disable_star_rate_buttons () {
		// Disables all five star colliders; RATE_GAME_SCRIPT.set_default_visual is what makes them
		// tappable again.
		for (int i = 1; i <= 5; i++) {
			GameObject.Find ("star" + i).GetComponent<BoxCollider> ().enabled = false;
		}
	}

	/// <summary>
	/// The rating window goes up and is set back to its first look (stars off and tappable again).
	/// </summary>
	public void delayed_rate_game_up () {
		RATE_GAME_SCRIPT.set_default_visual ();
	}

	/// <summary>
	/// Applies the settings that both games share ("music", "sounds", "vibration", "notifications": 0 on,
	/// 1 off): the music's and the sound effects' audio sources play only while on, and GameEngine's
	/// vibration gate follows "vibration". Then the marks.
	/// </summary>
	public void refresh_options () {
		// 0 means on for these keys, so a stored 0 enables the music's audio source and 1 disables
		// it.
		FindObjectOfType<Soundtrack> ().GetComponent<AudioSource> ().enabled = PlayerPrefs.GetInt ("music") == 0;
		// The sound effects play from the AudioSource on the main camera.
		Camera.main.GetComponent<AudioSource> ().enabled = PlayerPrefs.GetInt ("sounds") == 0;
		ALL.GAMEENGINE_LINK.vibration = PlayerPrefs.GetInt ("vibration") == 0;
		refresh_options_visual ();
	}

	/// <summary>
	/// Each settings button shows its cross (child "B2") while its setting is off, as the space options do.
	/// </summary>
	public void refresh_options_visual () {
		foreach (Button b in FindObjectsOfType<Button> ()) {
			if (b.akciaPoKliknuti == "music" || b.akciaPoKliknuti == "sounds" || b.akciaPoKliknuti == "vibration" || b.akciaPoKliknuti == "notifications") {
				// Each settings button's child "B2" is shown while its key is 1; the button's
				// action string is itself the PlayerPrefs key.
				b.transform.Find ("B2").GetComponent<SpriteRenderer> ().enabled = PlayerPrefs.GetInt (b.akciaPoKliknuti) == 1;
			}
		}
	}

	/// <summary>
	/// Closes the space options menu that TOTAL_OPEN_OPTIONS opened, and lets the game run again.
	/// </summary>
	public static void close_options () {
		// Hides these 11 objects with their renderers and taps; each name must belong to an active
		// object, since GameObject.Find finds only those.
		foreach (string b in new string[] { "button_close_options", "button_rate_game_btn", "OPTIONS_OPENED_BG", "button_music_mute", "button_sounds_mute",
			"button_music_vibration", "button_shop_store", "button_player_stats", "button_credits", "button_facebook", "button_restart_Q" }) {
			setAllButtonsInMainHangarActive (b, false);
		}
		GameEngine.OPTIONS_OPENED = false;
		// Time is resumed after OPTIONS_OPENED is cleared, so a pending delayed_timescale sees the
		// menu closed and does not stop it again.
		Time.timeScale = 1f;
	}

	/// <summary>
	/// The game behind the open options menu stands still once the menu is up.
	/// </summary>
	public void delayed_timescale () {
		// Checked when the delay fires: if the menu was closed in the meantime, time keeps
		// running.
		if (GameEngine.OPTIONS_OPENED) {
			Time.timeScale = 0f;
		}
	}

	//-------space game: the wheel
	/// <summary>
	/// The wheel's spin button: a spin costs one of BM_MANAGER's spins and counts for the level's quest
	/// ("Wheel_Rolled_" + level); the button goes down and the wheel turns (GameEngine.roztoc_koleso), and
	/// GameEngine.ziskaj_vyhru_ukaz_fx frees it again. With no spin left the purchase shop opens.
	/// </summary>
	public void klik_roztoc_koleso () {
		// A second tap while the wheel is in use is ignored without any message.
		if (koleso_je_pouzivane) {
			return;
		}
		// With no spins left, a notification shows and the purchase shop opens instead of
		// spinning.
		if (ALL.BM_MANAGER_LINK.current_spins <= 0) {
			ALL.notification_TEXT ("No Spins Left");
			TOTAL_OPEN_PURCHACE_SHOP ();
			return;
		}
		// The lock is set before the delayed calls, so taps during the 0.2 second delay are
		// already refused.
		koleso_je_pouzivane = true;
		BM_MANAGER.add_spins (-1);
		// Example: at PLAYER_LEVEL 3 the key "Wheel_Rolled_3" goes up by one, so each level's
		// quest counts only its own spins.
		PlayerPrefs.SetInt ("Wheel_Rolled_" + PlayerPrefs.GetInt ("PLAYER_LEVEL"), PlayerPrefs.GetInt ("Wheel_Rolled_" + PlayerPrefs.GetInt ("PLAYER_LEVEL")) + 1);
		// The two delayed methods run by name 0.1 and 0.2 seconds later, so the button goes down
		// before the wheel turns.
		Invoke ("delayed_button_koleso_DOWN", 0.1f);
		Invoke ("delayed_roztoc_koleso", 0.2f);
	}

	//-------space game: shop markers, tutorial; bazaar, crafting; missions
	// The new-item marker of this shop button (B3) pulses while there is something new, as the other shops' do.
	public void set_blikanie (bool _blikat) {
		// The marker's sprite and its pulse are switched together, so a hidden marker does not
		// keep pulsing.
		transform.Find ("B3").GetComponent<SpriteRenderer> ().enabled = _blikat;
		transform.Find ("B3").GetComponent<Pulzovanie3> ().enabled = _blikat;
	}

	// Closes the hint on the screen and gives back the time that show_tutorial stopped.
	public void tutorial_item_close () {
		// DestroyImmediate removes the hint in this frame rather than at its end; with no hint
		// open, only the time scale is reset.
		if (ALL.TUTORIAL_MANAGER_LINK.last_tutorial != null) {
			DestroyImmediate (ALL.TUTORIAL_MANAGER_LINK.last_tutorial);
		}
		// Time is resumed even when no hint was open.
		Time.timeScale = 1;
	}
	/// <summary>
	/// Opens the left shop, the missions: the list is checked and laid out, and the shop slides in.
	/// </summary>
	public void delayed_open_shop_left () {
		// Clears the left shop's new-item flag before the shop is built.
		BM_MANAGER.NEW_ITEM_IN_LEFT_SHOP = false;
		ALL.WORLD_MANAGER_LINK.refresh_player_elements ();
		Camera.main.GetComponent<GameEngine> ().SpawnShop ();
		// open_close_SHOP toggles, so it is called only when the shop is closed; calling it on an
		// open shop would close it.
		if (!Shop_HideShow.open) {
			open_close_SHOP ();
		}
	}
	/// <summary>
	/// Lays out the bazaar (the right shop), whose new goods are then seen, and opens the shop if it is closed.
	/// </summary>
	public void delayed_open_shop_right () {
		// The bazaar flag is cleared and the bazaar rebuilt, and the shared shop opens only if it
		// is closed.
		BM_MANAGER.NEW_ITEM_IN_RIGHT_SHOP = false;
		ALL.GAMEENGINE_LINK.SpawnBazzar ();
		if (!Shop_HideShow.open) {
			open_close_SHOP ();
		}
	}

	/// <summary>
	/// Credits the finished craft of the selected part, the elements of its CRAFT_INDEX choice as
	/// worldparts_craft_refresh lays them out, and clears the craft keys; t marks where it shows.
	/// </summary>
	public void complete_collect_crafted_element (Transform t) {
		// The element letters of the selected part, with its bought upgrades, as BM_MANAGER lists
		// them.
		ALL.pom_string = BM_MANAGER.get_all_elements_of_item_plus_bought_upgrades (index_of_last_clicked_worldpart);
		// The saved choice counts from 0, as worldpart_craft saves volba - 1.
		int volba = PlayerPrefs.GetInt (worldpart_kluc () + "_CRAFT_INDEX");
		for (int a = 0; a < 6; a++) {
			// Splitting on an element and subtracting one counts its copies: a list holding that
			// element twice splits into 3 pieces, so pocet is 2.
			int pocet = ALL.pom_string.Split (GameEngine.premen_index_na_element (a)).Length - 1;
			// volba-- counts down only on element types that appear, so the chosen one is the
			// volba-th present type. With volba 1 and types 0, 2 and 4 present, type 2 is
			// credited.
			if (pocet > 0 && volba-- == 0) {
				for (int i = 0; i < pocet; i++) {
					// Copies are added one by one; when add_element_to_player refuses at full
					// capacity, the rest is dropped with a notification.
					if (!ALL.WORLD_MANAGER_LINK.add_element_to_player (a)) {
						ALL.notification_TEXT ("Max Capacity Reached");
						break;
					}
				}
			}
		}
		// The keys are cleared after crediting, so the part is free for a new craft.
		PlayerPrefs.SetString (worldpart_kluc () + "_CRAFT_ENDING_DATETIME", string.Empty);
		PlayerPrefs.SetInt (worldpart_kluc () + "_CRAFT_INDEX", -1);
		ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO ("CRAFTED_ELEMENTS", 1.12f);
		Instantiate (ALL.GAMEENGINE_LINK.reward_FX_optimized, t.position - ALL.newVector3 (0, 0, 10), new Quaternion ());
	}

	/// <summary>
	/// The bazaar and missions shop slides in when closed and out when open.
	/// </summary>
	public static void open_close_SHOP () {
		// Flips the shared open flag and sends the shop top bar in (state 1) or out (state 0) to
		// match.
		Shop_HideShow.open = !Shop_HideShow.open;
		GameObject.Find ("SHOP1_TOP_GUI").GetComponent<goTo2> ().state = Shop_HideShow.open ? 1 : 0;
	}

	//-------space game: bazaar, world parts, crafting, moving, upgrades
	static string worldpart_kluc () {
		// Example: world 2 and part 5 give "player_world_2_index_5". Parts 0 to 5 are the inner
		// ring and 6 and up the outer one, and -1 means that no part is selected.
		return "player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index_of_last_clicked_worldpart;
	}

	/// <summary>
	/// A bazaar good's buy button (its parent is named after the good's record): the coins it takes, the
	/// diamonds that make up for missing coins, then the shop (and a hint that waited for this tap) closes and
	/// the planet buttons where the good may go come up.
	/// </summary>
	public void buy_bazzar_item () {
		// The parent's name is the good's comma-separated record; field 5 is its price and field 2
		// tells inner ("in") from outer.
		currently_buying_bazzar_item = transform.parent.name;
		ALL.pom_int = int.Parse (currently_buying_bazzar_item.Split (',') [5]);
		// Coins pay as much of the price as they cover: a price of 800 with 500 coins takes 500.
		zvysna_cena = Mathf.Min (ALL.pom_int, GameEngine.SCORE);
		// Diamonds are counted only when the coins fall short, through kolko_chyba_diamantov of
		// the full price; otherwise none are needed.
		dia_doplatok = ALL.pom_int > GameEngine.SCORE ? kolko_chyba_diamantov (ALL.pom_int) : 0;
		// The shops close before the placement overlay and the planet buttons come up.
		TOTAL_CLOSE_SHOPS ();
		world_chosen_pokladanie = "poloz bazzar item";
		GameObject.Find ("currency_conversion_stmavene_okraje").GetComponent<fade_in_out_by_state> ().state = 1;
		GameObject.Find ("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2> ().state = 1;
		// All planet buttons are turned off first, then only those where this good may go are
		// turned on.
		GameEngine.vypni_tlacitka_okolo_planety ();
		ALL.GAMEENGINE_LINK.zapni_tlacitka_okolo_planety ("pokladanie bazzar itemu," + currently_buying_bazzar_item);
	}

	/// <summary>
	/// A planet button (1-6 around the planet, 7 its middle): builds the bought good there (closing the hint
	/// that waited for it), or moves the
	/// selected part there; else it is the side that a wheel prize waits for (GameEngine.vyhra_world_choose).
	/// </summary>
	public void world_choose (int index) {
		if (world_chosen_pokladanie == "poloz bazzar item") {
			// The placement index and place are stored before confirm_item_build, which builds the
			// good there.
			polozenie_itemu_index = index;
			// Example: an outer good ("in" not in field 2) set on planet button 3 gets place "9";
			// an inner one gets "3".
			last_clicked_place = string.Empty + (index + (currently_buying_bazzar_item.Split (',') [2] == "in" ? 0 : 6));
			tutorial_item_close ();
			confirm_item_build ();
		} else if (ALL.GAMEENGINE_LINK.last_used_kriterium.Contains (" move")) {
			GameEngine.vypni_tlacitka_okolo_planety ();
			// Moves the part to the chosen button: an inner part to index - 1, an outer one to
			// index - 1 + 6. Outer part 8 sent to button 2 goes to place 7.
			WPI_MANAGER.vymen_worldparty (index_of_last_clicked_worldpart, index - 1 + (index_of_last_clicked_worldpart < 6 ? 0 : 6));
			ALL.WORLD_MANAGER_LINK.refresh_current_world_visual ();
			WPI_MANAGER.nieco_sa_mohlo_udiat_vsade ();
			off_worlditems_stmavenie ();
		} else {
			// Any other planet tap is the side chosen for a wheel prize.
			ALL.GAMEENGINE_LINK.vyhra_world_choose (index);
		}
	}

	/// <summary>
	/// The info panel's move: the planet buttons where the selected part may go.
	/// </summary>
	public void worldpart_move () {
		// Nothing happens while no part is selected (index -1).
		if (index_of_last_clicked_worldpart >= 0) {
			GameEngine.vypni_tlacitka_okolo_planety ();
			// Inner parts (0 to 5) move among inner places, outer ones among outer places;
			// world_choose sees " move" in the criterion.
			ALL.GAMEENGINE_LINK.zapni_tlacitka_okolo_planety (index_of_last_clicked_worldpart < 6 ? "in move" : "out move");
		}
	}

	/// <summary>
	/// A craft choice (volba_N of the craft panel): pays its coins and starts it on the selected part; its time
	/// is what worldparts_craft_refresh saved under "volba_N". One craft at a time; an empty choice does nothing.
	/// </summary>
	public void worldpart_craft (int volba) {
		// The cost is read from the choice's own txt_cost text; an empty text means that the
		// choice offers nothing.
		ALL.pom_string = GameObject.Find ("player_worldparts_info_craft").transform.Find ("volba_" + volba).transform.Find ("txt_cost").GetComponent<TextMesh> ().text;
		// A craft already running (its end date saved) blocks a new one.
		if (PlayerPrefs.GetString (worldpart_kluc () + "_CRAFT_ENDING_DATETIME") != string.Empty || ALL.pom_string == string.Empty) {
			return;
		}
		// The cost text must hold a plain whole number; int.Parse fails on anything else.
		ALL.pom_int = int.Parse (ALL.pom_string);
		if (GameEngine.SCORE < ALL.pom_int) {
			ALL.notification_TEXT ("You Need " + ALL.pom_int + " Coins");
			return;
		}
		GameEngine.SCORE -= ALL.pom_int;
		// The craft ends now plus the seconds that worldparts_craft_refresh saved under "volba_"
		// plus the choice number.
		ALL.save_date (worldpart_kluc () + "_CRAFT_ENDING_DATETIME", ALL.DATETIME_NOW.AddSeconds (PlayerPrefs.GetInt ("volba_" + volba)));
		// Saved from 0: choice 1 is stored as 0, matching the count in
		// complete_collect_crafted_element.
		PlayerPrefs.SetInt (worldpart_kluc () + "_CRAFT_INDEX", volba - 1);
		worldparts_craft_refresh ();
	}

	/// <summary>
	/// Ends the selected part's craft at once for diamonds (ALL.vypocitaj_dia_cenu_za_urychlenie_missie of the
	/// time left).
	/// </summary>
	public void elements_speed_up () {
		// Only a running craft can be ended early.
		if (PlayerPrefs.GetString (worldpart_kluc () + "_CRAFT_ENDING_DATETIME") == string.Empty) {
			return;
		}
		// The price comes from the negated result of WPI_MANAGER.sekundy_od for the end date,
		// passed to ALL.vypocitaj_dia_cenu_za_urychlenie_missie.
		ALL.pom_int = ALL.vypocitaj_dia_cenu_za_urychlenie_missie (-WPI_MANAGER.sekundy_od (worldpart_kluc () + "_CRAFT_ENDING_DATETIME"));
		if (GameEngine.SCORE_DIAMONDS < ALL.pom_int) {
			ALL.notification_TEXT ("You Need " + ALL.pom_int + " Diamonds");
			return;
		}
		GameEngine.SCORE_DIAMONDS -= ALL.pom_int;
		// The end date becomes now, so the craft counts as finished and its elements can be
		// collected.
		ALL.save_date (worldpart_kluc () + "_CRAFT_ENDING_DATETIME", ALL.DATETIME_NOW);
		worldparts_craft_refresh ();
	}

	public void TOTAL_OPEN_WORLDPART_UPGRADE () {
		GameObject.Find ("player_worldparts_info").GetComponent<goTo2> ().state = 0;
		GameObject.Find ("player_worldparts_info_upgrade").GetComponent<goTo2> ().state = 1;
		GameObject.Find ("STORED_UPGRADES").GetComponent<goTo2> ().state = 1;
		ALL.WORLD_MANAGER_LINK.visual_update_STORED_UPGRADES_INFO ();
	}

	/// <summary>
	/// Spends one stored upgrade of that tier (1 low, 2 medium, 3 high: "player_UPGRADES_" + (tier - 1)) on the
	/// selected part: after tier * 10 minutes it gains tier more of its first element (WPI_MANAGER.finish_upgrading).
	/// </summary>
	public void worldpart_upgrade (int tier) {
		// Needs a stored upgrade of the tier and no upgrade or build running on the selected part.
		if (PlayerPrefs.GetInt ("player_UPGRADES_" + (tier - 1)) > 0 && PlayerPrefs.GetString (worldpart_kluc () + "_UPGRADE_END_DATETIME") == string.Empty
			&& PlayerPrefs.GetString (worldpart_kluc () + "_BUILDING_END_DATETIME") == string.Empty) {
			// The key counts from 0: tier 1 uses "player_UPGRADES_0", tier 3 "player_UPGRADES_2".
			PlayerPrefs.SetInt ("player_UPGRADES_" + (tier - 1), PlayerPrefs.GetInt ("player_UPGRADES_" + (tier - 1)) - 1);
			// The first letter of field 1 of the part's record, repeated tier times: tier 2 gives
			// two copies of it.
			PlayerPrefs.SetString (worldpart_kluc () + "_UPGRADE_ELEMENTS", new string (PlayerPrefs.GetString (worldpart_kluc ()).Split (',') [1] [0], tier));
			// Tier 1 takes 600 seconds, tier 2 1200 and tier 3 1800.
			ALL.save_date (worldpart_kluc () + "_UPGRADE_END_DATETIME", ALL.DATETIME_NOW.AddSeconds (tier * 10 * 60));
			ALL.WORLD_MANAGER_LINK.visual_update_STORED_UPGRADES_INFO ();
			WPI_MANAGER.nieco_sa_mohlo_udiat_na_indexe (index_of_last_clicked_worldpart);
			off_worlditems_stmavenie ();
		}
	}

	//-------space game: missions, quests and level-up, purchase shop, spaceship
	/// <summary>
	/// START in the mission window: the elements that the odds counted are taken, and the record gets its start
	/// date, its odds and the elements used (fields 8 and 9) and runs ("2"). With 0% odds nothing starts.
	/// </summary>
	public void start_selected_mission () {
		// START works only while the mission window is fully down (goTo2 state 1).
		if (GameObject.Find ("mission_window_inside").GetComponent<goTo2> ().state != 1) {
			return;
		}
		// The odds are read back from the window's text: "75%" trims to 75.
		int sanca = int.Parse (GameObject.Find ("mission_window_inside").transform.Find ("text_pravdepodobnost").GetComponent<TextMesh> ().text.TrimEnd ('%'));
		if (sanca == 0) {
			ALL.notification_TEXT ("You Need Elements");
			return;
		}
		int index = last_selected_mission.GetComponent<AdventureItemScript> ().mission_index;
		// The player's elements are taken before the record changes, and they are not returned if
		// the mission fails.
		odpocitaj_elementy_hraca (last_selected_mission_realy_used_elements);
		string[] m = BM_MANAGER.current_missions_list[index].Split (',');
		// The start date is written with the invariant culture, so DateTime.Parse with the same
		// culture in speed_up_mission reads it back on any device.
		m[8] = ALL.DATETIME_NOW.ToString (System.Globalization.CultureInfo.InvariantCulture);
		m[9] = sanca + ":" + last_selected_mission_realy_used_elements;
		BM_MANAGER.current_missions_list[index] = string.Join (",", m);
		// The record is rewritten in full before its status changes to "2", so the change sees the
		// new start date and odds.
		BM_MANAGER.change_mission_status (index, "2");
		TOTAL_CLOSE_DETAIL_OPENED_MISSION ();
	}

	/// <summary>
	/// The speed-up button that a tap on a running mission's card shows (last_selected_mission): the diamond
	/// price that open_selected_mission shows finishes the mission at once ("3"); without enough diamonds the
	/// purchase shop opens.
	/// </summary>
	public void speed_up_mission () {
		AdventureItemScript a = last_selected_mission.GetComponent<AdventureItemScript> ();
		// Only a running mission, whose field 7 is "@2", can be sped up.
		if (BM_MANAGER.current_missions_list[a.mission_index].Split (',')[7] != "@2") {
			return;
		}
		// Time left is the mission's total minus the seconds since its start: a 3600 second
		// mission started 600 seconds ago is priced on 3000 seconds.
		int cena = ALL.vypocitaj_dia_cenu_za_urychlenie_missie (a.total_time_needed - (int)(ALL.DATETIME_NOW - System.DateTime.Parse (a.odpocet_plnenia_date, System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds);
		if (GameEngine.SCORE_DIAMONDS < cena) {
			ALL.notification_TEXT ("You Need " + cena + " Diamonds");
			// Without enough diamonds, the shops close and the purchase shop opens.
			TOTAL_CLOSE_SHOPS ();
			TOTAL_OPEN_PURCHACE_SHOP ();
			return;
		}
		GameEngine.SCORE_DIAMONDS -= cena;
		BM_MANAGER.change_mission_status (a.mission_index, "3");
		delayed_open_shop_left ();
	}

	public void open_close_quests () {
		// 1 minus the state flips the window between 0 and 1.
		GameObject.Find ("QUEST_WINDOW").GetComponent<goTo2> ().state = 1 - GameObject.Find ("QUEST_WINDOW").GetComponent<goTo2> ().state;
		QUEST_MANAGER.refresh_quests ();
	}

	/// <summary>
	/// Level-up from the quest window, only when every quest shown is done: "PLAYER_LEVEL" rises and the
	/// level-up window shows the bazaar items that the new level unlocks.
	/// </summary>
	public void level_up () {
		// The counts are refreshed first, so the check below uses the quests as they stand now.
		QUEST_MANAGER.refresh_quests ();
		// Any open quest blocks the level-up, and nothing changes.
		if (QUEST_MANAGER.pocet_aktualne_zadanych_questov != QUEST_MANAGER.pocet_aktualne_splnenych_questov) {
			return;
		}
		PlayerPrefs.SetInt ("PLAYER_LEVEL", PlayerPrefs.GetInt ("PLAYER_LEVEL") + 1);
		GameObject.Find ("QUEST_WINDOW").GetComponent<goTo2> ().state = 0;
		GameObject.Find ("LEVELUP_WINDOW").GetComponent<goTo2> ().state = 1;
		FindObjectOfType<QUEST_MANAGER> ().fx_anim_newly_unlocked_items ();
	}

	/// <summary>
	/// Closes the level-up window and refreshes the quests for the new level.
	/// </summary>
	public void level_up_continue () {
		GameObject.Find ("LEVELUP_WINDOW").GetComponent<goTo2> ().state = 0;
		QUEST_MANAGER.refresh_quests ();
	}

	/// <summary>
	/// The purchase shop's items. 1 to 4 (diamonds) are bought for money in the store, as the market pack of
	/// the same number; PaymentsScript hands a paid purchase made in this shop to GameEngine.buy_purchace.
	/// 5 (10 spins) and 6 (5000 coins) cost 10 diamonds each.
	/// </summary>
	public void buy_purchace_shop_item (int id) {
		// Items 1 to 4 go to the store as purchace1 to purchace4, and items 5 and 6 are paid here
		// in diamonds.
		if (id <= 4) {
			PaymentsScript.Instance.BuyItem ("purchace" + id);
		} else if (GameEngine.SCORE_DIAMONDS >= 10) {
			// The 10 diamonds are taken before GameEngine.buy_purchace grants the item.
			GameEngine.SCORE_DIAMONDS -= 10;
			ALL.GAMEENGINE_LINK.buy_purchace (id);
		} else {
			ALL.notification_TEXT ("You Need 10 Diamonds");
		}
	}

	/// <summary>
	/// Opens the spaceship build screen: camera state 5 with the window's parts on, and the ship coloured
	/// from its saved parts.
	/// </summary>
	public void open_spaceship () {
		// The camera's goTo2 state 5 brings it to the spaceship screen; the window's movement,
		// position and build scripts are enabled for it.
		Camera.main.GetComponent<goTo2> ().state = 5;
		GameObject.Find ("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<goTo2> ().enabled = true;
		GameObject.Find ("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<pos_restraint> ().enabled = true;
		GameObject.Find ("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<SPACESHIP_BUILD_MANAGER> ().enabled = true;
		// disable_timer_start runs after the build manager is enabled.
		GameObject.Find ("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<SPACESHIP_BUILD_MANAGER> ().disable_timer_start ();
		SPACESHIP_BUILD_MANAGER.visualize_ship (GameObject.Find ("spaceship"));
		TOTAL_CLOSE_MAIN_LEFT_TOP ();
		TOTAL_CLOSE_MAIN_RIGHT_TOP ();
	}

	/// <summary>
	/// A ship part's craft button: each element that the part still needs ("spaceship_<part>", the parent's
	/// name) and that the player holds is taken and struck off; a part with no element left is built.
	/// </summary>
	public void craft_ship_part () {
		// The parent's name is the PlayerPrefs key of the part, which holds the element letters it
		// still needs.
		string part = transform.parent.name;
		string zostava = string.Empty;
		// Each needed letter is checked against the player's count at that moment. A part that
		// needs one element twice, with one held, keeps the second copy if the first deduction
		// brought the count to 0.
		foreach (char e in PlayerPrefs.GetString (part)) {
			// Example: a part needing "AB" while the player holds A but no B keeps "B" as what
			// remains.
			if (PlayerPrefs.GetInt ("player_ELEMENTS" + GameEngine.premen_element_na_index (e)) > 0) {
				odpocitaj_elementy_hraca (e.ToString ());
			} else {
				zostava += e;
			}
		}
		// When nothing could be taken, the remainder equals the old list and a notification asks
		// for elements.
		if (zostava == PlayerPrefs.GetString (part)) {
			ALL.notification_TEXT ("You Need Elements");
		}
		// The remainder is saved either way; an empty remainder marks the part as built for
		// visualize_ship.
		PlayerPrefs.SetString (part, zostava);
		SPACESHIP_BUILD_MANAGER.visualize_ship (GameObject.Find ("spaceship"));
	}

}
