/*
 * Drives a step-by-step hint sequence for the game. FixedUpdate counts down a shared delay, then
 * calls check_for_tutorial on demand or every obnovovacia_frekvencia timer ticks. That method
 * reads the saved phase under PlayerPrefs key "Faza hry" and checks scene objects, their positions
 * and saved flags. It then asks the static show_tutorial to spawn a named hint, and later steps
 * often unlock buttons, grant rewards or advance the phase. show_tutorial maps the name to a
 * prefab index and normally keeps one hint on screen through last_tutorial; it also marks most
 * hints seen under "TUTORIAL_"+name, may pause time, and aims a highlight at a scene object.
 * odomkni_vsetko_az_po writes the seen and unlock flags for every phase below a given one.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class TUTORIAL_MANAGER : MonoBehaviour {

	
	/// <summary>
	/// Hint prefabs, indexed by the numbers the switch in show_tutorial picks. Index 0 is never
	/// picked, and any picked number at or past Length spawns nothing.
	/// </summary>
	public GameObject[] tutorial_prefabs;
	/// <summary>
	/// The hint now on screen. While it is not null, show_tutorial refuses new hints unless
	/// bezkontroly is true. Unity's null check also turns true once the object has been destroyed.
	/// </summary>
	public GameObject last_tutorial;
	
	public int tutorial_progress=-1;

	/// <summary>
	/// Copy of the saved "Faza hry" value, refreshed by each check_for_tutorial pass that gets past
	/// its gates.
	/// </summary>
	public static int FAZA_HRY_najaktualnejsia;
	/// <summary>
	/// Name given to the latest show_tutorial call that passed its gates. It is set even when the
	/// name maps to no prefab.
	/// </summary>
	public static string name_last_used=string.Empty;

	/// <summary>
	/// Modulus applied to ALL.timer in FixedUpdate. With 40, a periodic check happens only when the
	/// timer is a multiple of 40, such as 80 or 120, and not at 81.
	/// </summary>
	public int obnovovacia_frekvencia=40; 
	/// <summary>
	/// Becomes 1 once a saved slot of the current world is found containing "Nature". It is an
	/// instance field that nothing here resets, so after that the phase 1 scan is skipped.
	/// </summary>
	private int travy;
	
	/// <summary>
	/// Delay in FixedUpdate ticks before the next check, shared by all instances.
	/// check_for_tutorial does nothing while it is above 0.
	/// </summary>
	public static int wait_till_next_tutorial;

	public static bool constant_checking;
	/// <summary>
	/// Set when the delay reaches 0 so the next FixedUpdate checks at once, instead of waiting for
	/// the timer to hit a multiple of obnovovacia_frekvencia. It is cleared when that check runs.
	/// </summary>
	public static bool one_next_check_instantly_when_ready;
	/// <summary>
	/// When true, FixedUpdate skips the countdown and calls check_for_tutorial on every tick,
	/// bypassing the timer, options and intro gates.
	/// </summary>
	public static bool ultra_fast_checking;
	
	/// <summary>
	/// Static entry point that looks up the scene's TUTORIAL_MANAGER on each use. An active
	/// instance must exist, or the lookup returns null and the member access throws. bezkontroly
	/// true lets a hint appear over one already on screen.
	/// </summary>
	public static void show_tutorial(string name,bool bezkontroly=false){
		
		if(FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial==null || bezkontroly){
			
			// PlayerPrefs returns 0 for a missing key, so an unseen hint reads 0. A spawned hint
			// is stored as 10 and blocked here from then on. The four click hints skipped below
			// are never stored, so they can come back.
			if(PlayerPrefs.GetInt("TUTORIAL_"+name)<10){
				
				print("PO show_tutorial "+GameObject.FindGameObjectWithTag("tutorial_item")+"  "+name);

					// Reset to -1 so that a name missing from the switch keeps -1 and spawns
					// nothing.
					ALL.pom_int=-1;
					name_last_used=name;
					switch(name){
					
					
					// Each listed name maps to an index into tutorial_prefabs; a name whose index
					// lies past the array's end has no hint and spawns nothing, as an unlisted one.
					case "enter_the_game_klik": 							ALL.pom_int=1; break;
					case "asteroidy_klik": 									ALL.pom_int=2; break;
					case "travy_asteroid_klik":								ALL.pom_int=3;break;
					case "trava_terraform": 								ALL.pom_int=4; break;
					
					case "money_asteroid_klik": 							ALL.pom_int=5; break;
					case "money_info_lista": 								ALL.pom_int=6; break;
					 
					case "quests_info":										ALL.pom_int=7; break;
					case "koleso_otvorenie":								ALL.pom_int=8; break;
					case "koleso_otvorenie_info_new_spins":					ALL.pom_int=9; break;
					case "quests2_unlocked":								ALL.pom_int=10; break;
					
					case "diamond_asteroid_klik": 							ALL.pom_int=11; break;
					case "diamonds_info_lista": 							ALL.pom_int=12; break;

					case "otvorenie_purchace_menu":							ALL.pom_int=13; break;
					case "kupenie_rotacii_za_diamanty":						ALL.pom_int=14; break;
					case "kupenie_rotacii_za_diamanty2":					ALL.pom_int=15; break;
					case "kupenie_rotacii_za_diamanty3":					ALL.pom_int=16; break;
					case "kupenie_rotacii_za_diamanty4":					ALL.pom_int=17; break;
					case "kupenie_rotacii_za_diamanty5":					ALL.pom_int=18; break;
					case "kupenie_rotacii_za_diamanty6":					ALL.pom_int=19; break;
					
					case "vytocenie_defense":								ALL.pom_int=20; break;
					
					case "vytocenie_attack":								ALL.pom_int=21; break;
					case "vytocenie_attack2":								ALL.pom_int=22; break;
					
					case "vytocenie_steal":									ALL.pom_int=23; break;
					case "vytocenie_steal2":								ALL.pom_int=24; break;
					
					case "vytocenie_event":									ALL.pom_int=25; break;
					case "vytocenie_event2":								ALL.pom_int=26; break;
					case "vytocenie_event3":								ALL.pom_int=27; break;
					
					
					
					case "bazzar_otvorenie":								ALL.pom_int=28; break;
					case "bazzar_kupa_in_itemu":							ALL.pom_int=29; break;
					case "bazzar_item_in_pokladanie":						ALL.pom_int=30; break;

					case "worldpart_klik_nan":								ALL.pom_int=31; break;

					
					case "worldpart_speed_up_build":						ALL.pom_int=32; break;
					case "worldpart_speed_up_build2":						ALL.pom_int=33; break;
					
					case "worldpart_money_production":						ALL.pom_int=34; break;
					case "worldpart_move":									ALL.pom_int=35; break;
					case "worldpart_move_item_pokladanie":					ALL.pom_int=36; break;
					case "worldpart_craft":									ALL.pom_int=37; break;
					
					case "worldpart_craft_otvorenie":						ALL.pom_int=38; break;
					case "worldpart_craft_otvorenie2":						ALL.pom_int=39; break;
					
					case "worldpart_craft_speed_up":						ALL.pom_int=40; break;
					case "worldpart_craft_speed_up2":						ALL.pom_int=41; break;
					case "worldpart_craft_speed_up3":						ALL.pom_int=42; break;
					
					case "worldpart_odznacenie":							ALL.pom_int=43; break;
					
					case "worldpart_upgrade":								ALL.pom_int=44; break;


					case "bazzar_respawn_itemov":							ALL.pom_int=3555; break;
					
					case "quests3_unlocked":								ALL.pom_int=37444; break;
					
					case "asteroid_element_fall_info":						ALL.pom_int=38875; break;
					case "element_asteroid_klik":							ALL.pom_int=87655; break;
					
					case "bazzar_kupa_out_itemu":							ALL.pom_int=114234; break;
					case "bazzar_item_out_pokladanie":						ALL.pom_int=1243242; break;
					
					case "mission_otvorenie":								ALL.pom_int=12342346; break;
					
					case "mission_first_start":								ALL.pom_int=124237; break;
					case "mission_first_start_ukazanie_windowu":			ALL.pom_int=14238; break;
					case "mission_first_start_urychlenie":					ALL.pom_int=143249; break;
					
					
					case "mission_second_start":							ALL.pom_int=2340; break;
					case "mission_second_start_urychlenie":					ALL.pom_int=2431; break;
					
					
					case "mission_reset":									ALL.pom_int=2432; break;
					
					
					
					
					case "utok_AI_na_hraca":								ALL.pom_int=32342; break;
					
					
					
					case "worldpart_upgrade_item":							ALL.pom_int=343243; break;
					case "worldpart_upgrade_item_prvy_upgrade":				ALL.pom_int=33244; break;
					case "worldpart_upgrade_item_druhy_upgrade":			ALL.pom_int=35424;break;

					}
					
					// Both bounds are needed: -1 and any value at or past Length would otherwise
					// index outside tutorial_prefabs.
					if(ALL.pom_int!=-1 && ALL.pom_int<FindObjectOfType<TUTORIAL_MANAGER>().tutorial_prefabs.Length){
				
						// Each spawned hint sets the button cooldown to ALL.fps_current_1sec.
						// check_for_tutorial overrides this with 150 after worldpart_klik_nan.
						Button.min_time_to_press_any_button_again=ALL.fps_current_1sec;
						
					FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial=Instantiate(FindObjectOfType<TUTORIAL_MANAGER>().tutorial_prefabs[ALL.pom_int]) as GameObject;
					
					// Click hints leave their saved mark untouched, so they reappear whenever
					// their condition holds again. travy_asteroid_klik is marked seen but does not
					// pause the game.
					if(name=="enter_the_game_klik" || name=="asteroidy_klik" || name=="money_asteroid_klik" || name=="diamond_asteroid_klik"){
						
					}else if(name=="travy_asteroid_klik"){
						
						PlayerPrefs.SetInt("TUTORIAL_"+name,10);
						
					}else{
					
						// Every other hint is marked seen as soon as it spawns, whether or not the
						// player reads it, and Time.timeScale 0 pauses the game. Unity does not
						// call FixedUpdate at time scale 0, so periodic checks stop until the
						// scale is raised again.
						PlayerPrefs.SetInt("TUTORIAL_"+name,10);
						Time.timeScale=0;
						
					}
					
					
					// All hints except click hints and the two bazaar buy-and-place steps are
					// attached to the main camera and follow it. Their local z is -23.1 + 160 =
					// 136.9.
					if(!name_last_used.Contains("klik") && !name_last_used.Contains("bazzar_kupa_in_itemu") && !name_last_used.Contains("bazzar_item_in_pokladanie")){
						
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.parent=Camera.main.transform;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.localPosition=ALL.newVector3(0.81f,-1.75f,-23.1f+160);
						
					}
					
					// The asteroid hint is dropped at once if every existing Asteroid_1 to
					// Asteroid_6 has AsteroidFallCollision enabled, or if none exist. A single
					// existing one with it disabled keeps the hint.
					if(name_last_used=="asteroidy_klik"){
						
						ALL.pom_bool=true;
						for(int i=1;i<=6;i++){
							
							if(GameObject.Find("Asteroid_"+i)!=null && !GameObject.Find("Asteroid_"+i).GetComponent<AsteroidFallCollision>().enabled){
								
								ALL.pom_bool=false;
							}
						}
						
						if(ALL.pom_bool){
						DestroyImmediate(FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial);
						}
					}
					
					
					
					
					
					// Aims the hint at the first of six saved slots of the current world whose
					// string contains "Nature". Slot i maps to object bg_(i+1), so slot 0 is bg_1.
					if(name_last_used=="trava_terraform"){
						
						//loopuj WORLD_PART_X a hladaj "Nature"
						
						for(int i=0;i<6;i++){
						
							if(PlayerPrefs.GetString("player_world_"+WORLD_MANAGER.CURRENT_WORLD+"_index_"+i).Contains("Nature")){
								
								
								FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_nature").GetComponent<tutorial_imitate_item_xy_rot_scale>().target=GameObject.Find("bg_"+(i+1)).transform;
								FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_nature").GetComponent<tutorial_imitate_item_xy_rot_scale>().tick();
								
								break;
							}
						}
						
						//ak v danom svete nie je ziadna nature, tak to tutorial zmaze!
						if(FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_nature").GetComponent<tutorial_imitate_item_xy_rot_scale>().target==null){
							
							// This hint was already marked seen above, so removing it here means
							// it is not offered again.
							DestroyImmediate(FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial);
							
						}
						
						
					}


					if(name_last_used=="money_info_lista"){
						
						// Each branch below points the hint's tutorial_zvyrazdnenie child at the
						// control being taught, then calls tick() on it. If an object named here
						// is absent, GameObject.Find returns null and the chain throws.
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().target=GameObject.Find("button_purchace_shop").transform.Find("B3").transform;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().tick();
						
						
					}else if(name_last_used=="bazzar_otvorenie"){
						
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().target=GameObject.Find("button_shop").transform.Find("B1").transform;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().tick();
						
						
					}else if(name_last_used=="quests_info"	|| name_last_used=="quests2_unlocked" || name_last_used=="quests3_unlocked"){
						
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().target=GameObject.Find("button_open_quests").transform.Find("B3").transform;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().tick();
						
						
						
					}else if(name_last_used=="koleso_otvorenie" ){
						
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().target=GameObject.Find("button_koleso").transform.Find("B1").transform;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().tick();
						

					}else if(name_last_used=="koleso_otvorenie_info_new_spins" ){
						
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().target=GameObject.Find("koleso_info").transform;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().tick();
						

					}else if(name_last_used=="worldpart_klik_nan" ){
						
						// The highlight follows bg_<Button.last_clicked_place> under WORLD and
						// copies its sprite, so the hint shows the part just clicked.
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().target=GameObject.Find("WORLD").transform.Find("bg_"+Button.last_clicked_place).transform;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<SpriteRenderer>().sprite=GameObject.Find("WORLD").transform.Find("bg_"+Button.last_clicked_place).GetComponent<SpriteRenderer>().sprite;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().tick();
						

						
						
					}else if(name_last_used=="worldpart_speed_up_build" || name_last_used=="worldpart_speed_up_build2" ){
						
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().target=GameObject.Find("WORLD").transform.Find("bg_"+Button.last_clicked_place).transform;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<SpriteRenderer>().sprite=GameObject.Find("WORLD").transform.Find("bg_"+Button.last_clicked_place).GetComponent<SpriteRenderer>().sprite;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("tutorial_zvyrazdnenie").GetComponent<tutorial_imitate_item_xy_rot_scale>().tick();
						
						// Copies the name and time text currently shown in BUILDING_INFO into the
						// hint, so it matches the building being sped up.
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("txt_name").GetComponent<TextMesh>().text=GameObject.Find("BUILDING_INFO").transform.Find("txt").GetComponent<TextMesh>().text;
						FindObjectOfType<TUTORIAL_MANAGER>().last_tutorial.transform.Find("txt_time").GetComponent<TextMesh>().text=GameObject.Find("BUILDING_INFO").transform.Find("txt_time").GetComponent<TextMesh>().text;
						

						
						
					}
					
					}//ak pom!=-1
				
			}//ak nieje tutorial uz to uvidel
			
		}
		
	}
	
	
	/// <summary>
	/// Runs on the fixed timestep and lowers wait_till_next_tutorial by one per tick. On the tick
	/// after it reaches 0, a check runs; after that, one runs every obnovovacia_frekvencia timer
	/// ticks. Neither happens while options are open or a BIG_BANG_INTRO object exists.
	/// </summary>
	public void FixedUpdate(){
		
		
		if(wait_till_next_tutorial>0 && !ultra_fast_checking){ 
			
			wait_till_next_tutorial--;
			
			if(wait_till_next_tutorial==0){
				
				one_next_check_instantly_when_ready=true;
				
			}
			
		}else{
		
			if(ultra_fast_checking || ((one_next_check_instantly_when_ready || (ALL.timer%obnovovacia_frekvencia==0f)) && !GameEngine.OPTIONS_OPENED && GameObject.Find("BIG_BANG_INTRO")==null)){
				
			one_next_check_instantly_when_ready=false;
			check_for_tutorial();
				
			}
		}
		
	}
	
	public void Start(){
		
		// The first check waits 120 FixedUpdate ticks after the scene starts.
		wait_till_next_tutorial=120;

	}
	
	/// <summary>
	/// Called through Invoke from phase 1, which schedules it again on every pass. CancelInvoke
	/// drops the other queued calls so only one spawn attempt happens. The delay is then set to
	/// four times ALL.fps_current_1sec ticks.
	/// </summary>
	public void travy_asteroid_klik(){
		CancelInvoke("travy_asteroid_klik");
		
		show_tutorial("travy_asteroid_klik");
		
		wait_till_next_tutorial=ALL.fps_current_1sec*4;
	}
	
	/// <summary>
	/// Picks the next hint from the saved phase and the scene state. It runs only when the delay is
	/// 0, no BIG_BANG_INTRO component exists and the OPTIONS_OPENED_BG collider is off. The phase
	/// blocks come first; the reward, event and asteroid checks after them run in any phase.
	/// </summary>
	public void check_for_tutorial(){

		if(wait_till_next_tutorial==0 && FindObjectOfType<BIG_BANG_INTRO>()==null && !GameObject.Find("OPTIONS_OPENED_BG").GetComponent<BoxCollider>().enabled){
			
			FAZA_HRY_najaktualnejsia=PlayerPrefs.GetInt("Faza hry");
			
			// Phase 0 is also what a missing key reads as. Without a WELCOME object the asteroid
			// click hint is offered. With it, the enter hint is offered once the name is valid and
			// the enter button is not hiding.
			if(FAZA_HRY_najaktualnejsia==0){
				
				if(GameObject.Find("WELCOME")==null){
						
				show_tutorial("asteroidy_klik");
				wait_till_next_tutorial=ALL.fps_current_1sec*4;
				
				}else{
					
					if(player_name_zadavanie_check.player_name_is_ok && !GameObject.Find("button_enter_the_game").GetComponent<scale_by_state>().hide_faster_and_faster){
						
					show_tutorial("enter_the_game_klik");
					wait_till_next_tutorial=ALL.fps_current_1sec*5;
					
					}
					
					
				}
			}else if(FAZA_HRY_najaktualnejsia==1){
				
				// Scheduled on every phase 1 pass; when travy_asteroid_klik runs, it cancels the
				// duplicates.
				Invoke("travy_asteroid_klik",2f);
				
				// Scans the six saved slots on each pass until a Nature slot is found. From then
				// on the terraform hint is scheduled on every pass, and show_tutorial refuses it
				// once it is marked seen.
				if(travy==0){
				
				for(int i=0;i<6;i++){
					
					if(PlayerPrefs.GetString("player_world_"+WORLD_MANAGER.CURRENT_WORLD+"_index_"+i).Contains("Nature")){
						
						travy++;
						break;
						
					}
					
					
				}


				}
				
				
				if(travy!=0){
				Invoke("trava_terraform_delayed",0.5f);
				}
				
			}else if(FAZA_HRY_najaktualnejsia==2){
				
				// Spawns the first gold asteroids once, when fewer than 2 falls are recorded, none
				// are falling now and the flag is unset. The flag is written first so the spawn is
				// not repeated.
				if(PlayerPrefs.GetInt("gold_asteroid_falled_count")<2 && FindObjectsOfType<gold_and_dia_fall>().Length==0 && PlayerPrefs.GetInt("first_money_asteroids_spawned")==0){
					
					PlayerPrefs.SetInt("first_money_asteroids_spawned",1);
					
					ALL.pom_obj=Instantiate(Camera.main.GetComponent<GameEngine>().gold_asteroids_prefab.gameObject) as GameObject;
					ALL.pom_obj.transform.parent=GameObject.Find("WORLD_MAIN").transform;
					ALL.pom_obj.transform.localPosition=ALL.newVector3(0f,0f,-61f);
					ALL.pom_obj.transform.localScale=Vector3.one*3;
					
					// With one fall already recorded, the Gold_2 object is removed at once. With
					// none recorded, both stay.
					if(PlayerPrefs.GetInt("gold_asteroid_falled_count")==1){
						
						DestroyImmediate(GameObject.Find("Gold_2"));
						
						
					}

				}
				
				
				if(GameEngine.SCORE!=0 ){
					
					if(PlayerPrefs.GetInt("TUTORIAL_money_info_lista")==0){
					show_tutorial("money_info_lista");
					}
					
					if(PlayerPrefs.GetInt("TUTORIAL_money_info_lista")!=0 && PlayerPrefs.GetInt("TUTORIAL_button_koleso_unlocked")==0){
						
						PlayerPrefs.SetInt("button_koleso_unlocked",1);
						BM_MANAGER.refreshni_fazu_hry_VISUAL();
						
					}
					
					
					
					// Wheel_Rolled_<PLAYER_LEVEL> gates this block from the first roll at the
					// current level. While the quests button sits left of x -0.75 it is unlocked;
					// once it has moved right of that, the quests hint is shown. At exactly -0.75
					// neither happens.
					if(PlayerPrefs.GetInt("Wheel_Rolled_"+PlayerPrefs.GetInt("PLAYER_LEVEL"))>=1){
						
						
						
						if(GameObject.Find("button_open_quests").transform.localPosition.x<-0.75f){
							
							
							PlayerPrefs.SetInt("button_quests_unlocked",1);
							BM_MANAGER.refreshni_fazu_hry_VISUAL();
							
						}
						
						if(GameObject.Find("button_open_quests").transform.localPosition.x>-0.75f){
							
							show_tutorial("quests_info");
							
						}
						
						
						// Once quests_info has been seen, quests are refreshed on each pass. The
						// saved tutorial_1 and tutorial_2 quest flags gate the second and third
						// quest hints.
						if(PlayerPrefs.GetInt("TUTORIAL_quests_info")!=0){
							
							QUEST_MANAGER.refresh_quests();
							
							if(PlayerPrefs.GetInt("tutorial_1_quest_completed")!=0){
								
								show_tutorial("quests2_unlocked");
								
							}
						}
						
						
						if(PlayerPrefs.GetInt("tutorial_2_quest_completed")!=0){
							
							show_tutorial("quests3_unlocked");
							
						}
						
						
					}
					
				}//if SCORE !0
				
				
				// After the second quest hint, and outside an event, the first diamond asteroids
				// spawn once, scaled to list_of_scales[0] of their scale_by_state component. The
				// diamond shop visuals are unlocked at the same time.
				if(PlayerPrefs.GetInt("TUTORIAL_quests2_unlocked")!=0 && !ALL.GAMEENGINE_LINK.prebiehajuci_event_started){
					
					if(PlayerPrefs.GetInt("first_diamond_asteroids_spawned")==0){
						
						
						PlayerPrefs.SetInt("first_diamond_asteroids_spawned",1);
						
						
							PlayerPrefs.SetInt("purchace_shop_diamonds_visual_unlocked",1);
							
							ALL.pom_obj=Instantiate(Camera.main.GetComponent<GameEngine>().dia_asteroids_prefab.gameObject) as GameObject;
							ALL.pom_obj.transform.parent=GameObject.Find("WORLD_MAIN").transform;
							ALL.pom_obj.transform.localScale=ALL.pom_obj.GetComponent<scale_by_state>().list_of_scales[0];
							
							BM_MANAGER.refreshni_fazu_hry_VISUAL();	
						
						
					}
					
				}
				
				// The first diamonds earned end phase 2. Three UI objects get goTo2 state 1, and
				// the delay is cleared so it does not hold back the next periodic check. The phase
				// becomes 3 in the same pass as the hint call, whether or not show_tutorial
				// spawned the hint.
				if(GameEngine.SCORE_DIAMONDS!=0 && !ALL.GAMEENGINE_LINK.prebiehajuci_event_started){
					
					if(PlayerPrefs.GetInt("TUTORIAL_diamonds_info_lista")==0){
					show_tutorial("diamonds_info_lista");
						
					BM_MANAGER.refreshni_fazu_hry_VISUAL();
						
						GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state=1;
						GameObject.Find("button_options").GetComponent<goTo2>().state=1;
						GameObject.Find("button_open_quests").GetComponent<goTo2>().state=1;
						
						
						wait_till_next_tutorial=0;
						PlayerPrefs.SetInt("Faza hry",3);
						
					}
					
					
				}
				
				
			}
			else if(FAZA_HRY_najaktualnejsia==3){
				
				// Phase 3 offers the purchase menu lesson only while the camera's goTo2 state is 0
				// and no running event name contains "event". Buttons are disabled each pass while
				// it waits.
				if(PlayerPrefs.GetInt("TUTORIAL_diamonds_info_lista")!=0 && PlayerPrefs.GetInt("TUTORIAL_otvorenie_purchace_menu")==0 && !GameEngine.prebiehajuci_event.Contains("event")){
					
					if(Camera.main.GetComponent<goTo2>().state==0){
					Button.ENABLE_ALL_BUTTONS=false;
					
					show_tutorial("otvorenie_purchace_menu");
					
					// A common pattern below: call show_tutorial, then read its saved mark. The
					// mark is written only on spawn, so the follow-up runs in the same pass only
					// if this call actually showed the hint.
					if(PlayerPrefs.GetInt("TUTORIAL_otvorenie_purchace_menu")!=0){
						
						PlayerPrefs.SetInt("button_purchace_shop_unlocked",1);
						
					}
					}
				}
				
				// With the camera above y 10.9, the six rotation purchase hints are offered in
				// order, one branch per pass, and only the first also needs the purchase menu
				// hint. The sixth re-enables buttons; when it spawns, it sets phase 4 and grants 3
				// extra max spins.
				if(Camera.main.transform.position.y>10.9f){
					
					if(PlayerPrefs.GetInt("TUTORIAL_otvorenie_purchace_menu")!=0 && PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty")==0 ){
						
						Button.ENABLE_ALL_BUTTONS=false;
						show_tutorial("kupenie_rotacii_za_diamanty");
						
					}else if(PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty2")==0 ){
						
						Button.ENABLE_ALL_BUTTONS=false;
						show_tutorial("kupenie_rotacii_za_diamanty2");
						
					}else if(PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty3")==0 ){
						
						Button.ENABLE_ALL_BUTTONS=false;
						show_tutorial("kupenie_rotacii_za_diamanty3");
						
					}else if(PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty4")==0 ){
						
						Button.ENABLE_ALL_BUTTONS=false;
						show_tutorial("kupenie_rotacii_za_diamanty4");
						
					}else if(PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty5")==0 ){
						
						Button.ENABLE_ALL_BUTTONS=false;
						show_tutorial("kupenie_rotacii_za_diamanty5");
						
					}else if(PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty6")==0 ){
						
						Button.ENABLE_ALL_BUTTONS=true;
						show_tutorial("kupenie_rotacii_za_diamanty6");
						
						if(PlayerPrefs.GetInt("TUTORIAL_kupenie_rotacii_za_diamanty6")!=0 ){
						PlayerPrefs.SetInt("Faza hry",4);
						
						ALL.notification_TEXT("+3 Bonus Max Spins Gift");
						ALL.spins_max_increase(3,transform.position,0.6f);
						ALL.GAMEENGINE_LINK.SHOW_PLAYER_OWNED_SPINS_TOP_INFO();
						
						
						}
					}
					
					
					}
				}
			else if(FAZA_HRY_najaktualnejsia==4 && GameEngine.prebiehajuci_event==string.Empty){
				
				// Phase 4 runs only with no event. When the camera sits between y -0.1 and 0.1 and
				// the bazaar hint is unseen, the bazaar button is unlocked and snapped to
				// list_of_pos[0] before the hint is shown.
				if(Camera.main.transform.position.y>-0.1f ){
				
				if(Camera.main.transform.position.y<0.1f  && PlayerPrefs.GetInt("TUTORIAL_bazzar_otvorenie")==0){
					
					PlayerPrefs.SetInt("button_bazzar_unlocked",1);
					BM_MANAGER.refreshni_fazu_hry_VISUAL();
					GameObject.Find("button_shop").GetComponent<goTo2>().transform.localPosition=GameObject.Find("button_shop").GetComponent<goTo2>().list_of_pos[0];
					show_tutorial("bazzar_otvorenie");
					
				}
				}
				
				// The bazaar buy hint is forced with bezkontroly, so it appears over any hint on
				// screen. It still shows once, because its mark is set when it spawns.
				if(Shop_HideShow.open && PlayerPrefs.GetInt("TUTORIAL_bazzar_kupa_in_itemu")==0){
					
					if(GameObject.Find("SHOP1_TOP_GUI").transform.localPosition.y>3){
						
						show_tutorial("bazzar_kupa_in_itemu",true);
						
						Button.NEXT_BUTTON_TO_BE_PRESSED="buy_bazzar_item";
					}
					
				}
				
				
				// This test has no seen check. NEXT_BUTTON_TO_BE_PRESSED gets "world choose " on
				// every pass while the inner window is above y -4, even after the hint was shown.
				if(GameObject.Find("currency_conversion_vnutorne_okno_spodne").transform.localPosition.y>-4){
					
					show_tutorial("bazzar_item_in_pokladanie",true);
					
					Button.NEXT_BUTTON_TO_BE_PRESSED="world choose ";
				}
				
				
				
				if(PlayerPrefs.GetInt("TUTORIAL_bazzar_item_in_pokladanie")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_klik_nan")==0 ){
					
					PlayerPrefs.SetInt("worldpart_klik_unlocked",1);
					
					show_tutorial("worldpart_klik_nan");
					
					// When the world part click hint spawns, the cooldown that show_tutorial just
					// set is replaced with 150.
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_klik_nan")!=0) {
						
						Button.min_time_to_press_any_button_again=150;
						
					}
					
					
				}
				
				
				
				if(PlayerPrefs.GetInt("TUTORIAL_worldpart_klik_nan")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_speed_up_build")==0 ){

					
					show_tutorial("worldpart_speed_up_build");
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_speed_up_build")!=0) {
						
						
						Button.NEXT_BUTTON_TO_BE_PRESSED="tutorial item close";
						
						
					}
					
				}
				
				
				if(PlayerPrefs.GetInt("TUTORIAL_worldpart_speed_up_build")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_speed_up_build2")==0 ){
					
					
					show_tutorial("worldpart_speed_up_build2");
					
					// When the second speed-up hint spawns, the player is told that tapping now
					// opens world parts, and the phase becomes 5.
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_speed_up_build2")!=0) {
						
						
						ALL.notification_TEXT("Tapping on World Parts\nwill now open them");						
						PlayerPrefs.SetInt("Faza hry",5);
						
					}
					
				}
				
				
				
				
			}else if(FAZA_HRY_najaktualnejsia==5){
				
				
				// Phase 5 steps run only while their panel is pulled out. The info panel must be
				// above y 5.4 for the money, move, craft and craft opening hints; the craft panel
				// must be above y 9.8 for the rest.
				if(GameObject.Find("player_worldparts_info").transform.localPosition.y>5.4f ){//ak je info o worldparte vytiahnute
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_money_production")==0 ){
					
					show_tutorial("worldpart_money_production");
						
						Button.ENABLE_ALL_BUTTONS=false;
					
					}
					
					
					// Steps are tested in order within one pass. Once one spawns, last_tutorial is
					// set and later show_tutorial calls in the same pass are refused, so the chain
					// advances by one hint at a time.
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_money_production")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_move")==0){
						
						show_tutorial("worldpart_move");
						
						if(PlayerPrefs.GetInt("TUTORIAL_worldpart_move")!=0){
							
							PlayerPrefs.SetInt("worldpart_move_unlocked",1);
							
							BM_MANAGER.refreshni_fazu_hry_VISUAL();
							
							Button.ENABLE_ALL_BUTTONS=false;
							
						}
					}
					
					
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_move")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_craft")==0){
						
						show_tutorial("worldpart_craft");
						
						if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft")!=0){
							
							PlayerPrefs.SetInt("worldpart_craft_unlocked",1);
							
							BM_MANAGER.refreshni_fazu_hry_VISUAL();
							
							Button.ENABLE_ALL_BUTTONS=false;
							
						}
					}
					
					
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie")==0){//otvorenie crafting okna
						
						show_tutorial("worldpart_craft_otvorenie");
						
						// Unlike the other steps, buttons here are disabled on every pass until
						// the craft opening hint is seen, not only when it spawns.
						Button.ENABLE_ALL_BUTTONS=false;
						
						if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie")!=0){
							
							BM_MANAGER.refreshni_fazu_hry_VISUAL();
							
							

							
						}
						
						
					}
					
					
					
					
				}
				
				
				if(GameObject.Find("player_worldparts_info_craft").transform.localPosition.y>9.8f ){
					
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie2")==0){//otvorenie crafting okna
						
						show_tutorial("worldpart_craft_otvorenie2");
						
						if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie2")!=0){
							
							BM_MANAGER.refreshni_fazu_hry_VISUAL();
							
							Button.ENABLE_ALL_BUTTONS=false;
							
						}
						
						
					}
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_otvorenie2")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up")==0){
						
						show_tutorial("worldpart_craft_speed_up");
						
						if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up")!=0){
							
							BM_MANAGER.refreshni_fazu_hry_VISUAL();
							
							Button.ENABLE_ALL_BUTTONS=false;
							
						}
						
						
						
					}
					
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up2")==0){
						
						show_tutorial("worldpart_craft_speed_up2");
						
						if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up2")!=0){
							
							BM_MANAGER.refreshni_fazu_hry_VISUAL();
							
							Button.ENABLE_ALL_BUTTONS=false;
							
						}
						
						
						
					}
					
					
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up2")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up3")==0){
						
						show_tutorial("worldpart_craft_speed_up3");
						
						if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up3")!=0){
							
							BM_MANAGER.refreshni_fazu_hry_VISUAL();
							
							Button.ENABLE_ALL_BUTTONS=false;
							
						}
						
						
						
					}
					
					if(PlayerPrefs.GetInt("TUTORIAL_worldpart_craft_speed_up3")!=0 && PlayerPrefs.GetInt("TUTORIAL_worldpart_odznacenie")==0){
						
						show_tutorial("worldpart_odznacenie");
						
						if(PlayerPrefs.GetInt("TUTORIAL_worldpart_odznacenie")!=0){
							
							// The last phase 5 hint re-enables buttons and adds one bazaar slot
							// when it spawns. The phase number is not changed here.
							Button.ENABLE_ALL_BUTTONS=true;
								
							
									
							ALL.BM_MANAGER_LINK.increase_bazzar_max_items(1);
							ALL.notification_TEXT("+1 Maximum Bazzar Slot");

							
						}
						
						
						
					}
					
				}
				
				
			}
			
			
			// Reward checks run in every phase, keyed on GameEngine.last_selected_vyhra. For
			// defense, buttons stay disabled until button_shield_automaticaly rises above y -0.5,
			// then the hint is shown; this repeats each pass until the hint is marked seen.
			if(GameEngine.last_selected_vyhra!=string.Empty && GameEngine.last_selected_vyhra=="defense"){
				
				
				
				if(PlayerPrefs.GetInt("TUTORIAL_vytocenie_defense")==0){
					
					Button.ENABLE_ALL_BUTTONS=false;
					
					
					if(GameObject.Find("button_shield_automaticaly").transform.localPosition.y>-0.5f){
					
					Button.ENABLE_ALL_BUTTONS=true;
						
					show_tutorial("vytocenie_defense");
						
					}
				}
				
				
			}else if(GameEngine.last_selected_vyhra!=string.Empty && GameEngine.last_selected_vyhra=="attack"){
				
				
				
				// Attack and steal share one pattern, gated by the second hint's mark. Buttons
				// stay disabled until Attack_player_choose has scaled past 0.97 in x. Then the
				// first hint is offered, and the second once the automatic button rises above y
				// 0.2; while the first is on screen, show_tutorial refuses the second.
				if(PlayerPrefs.GetInt("TUTORIAL_vytocenie_attack2")==0){
					
					Button.ENABLE_ALL_BUTTONS=false;
					
					
					if(GameObject.Find("Attack_player_choose").transform.localScale.x>0.97f){
						
						show_tutorial("vytocenie_attack");
						
						
						Button.ENABLE_ALL_BUTTONS=true;
						
						
						if(GameObject.Find("button_attack_automaticaly").transform.localPosition.y>0.2f){
							
							show_tutorial("vytocenie_attack2");
							
							
						}
						
						
						
					}
				}
				
				
			}else if(GameEngine.last_selected_vyhra!=string.Empty && GameEngine.last_selected_vyhra=="steal"){
				
				
				
				if(PlayerPrefs.GetInt("TUTORIAL_vytocenie_steal2")==0){
					
					Button.ENABLE_ALL_BUTTONS=false;
					
					if(GameObject.Find("Attack_player_choose").transform.localScale.x>0.97f){
						
						show_tutorial("vytocenie_steal");
						
						Button.ENABLE_ALL_BUTTONS=true;
						
						if(GameObject.Find("button_steal_automaticaly").transform.localPosition.y>0.2f){
						
						show_tutorial("vytocenie_steal2");
						}
						

						
					}
				}
				
				
			}
			
			
			
			// Event hints for event0, event1 and event2 are forced once the give-up button rises
			// above y -1.2. Each appears only once, because spawning marks it seen.
			if(GameEngine.prebiehajuci_event=="event0"){
				
				if(GameObject.Find("button_give_up").transform.localPosition.y>-1.2f){
							show_tutorial("vytocenie_event",true);
						}
				
				
			}else if(GameEngine.prebiehajuci_event=="event1"){
				
				if(GameObject.Find("button_give_up").transform.localPosition.y>-1.2f){
							show_tutorial("vytocenie_event2",true);
						}
				
				
			}else if(GameEngine.prebiehajuci_event=="event2"){
				
				if(GameObject.Find("button_give_up").transform.localPosition.y>-1.2f){
							show_tutorial("vytocenie_event3",true);
						}
				
				
			}
			
			
			
			
			
			// With no reward selected and the camera's goTo2 state 0, the money and diamond click
			// hints are offered while their asteroids exist. These hints are never marked seen, so
			// each call is followed by a delay of four times ALL.fps_current_1sec ticks.
			if(GameEngine.last_selected_vyhra==string.Empty && Camera.main.GetComponent<goTo2>().state==0){
				
				
							
						
					if(GameObject.Find("Gold_1")!=null && GameObject.Find("Gold_2")!=null){
						 
							show_tutorial("money_asteroid_klik");
							wait_till_next_tutorial=ALL.fps_current_1sec*4;
						
					}
					
					if(GameObject.Find("Dia_1")!=null){
							 
							show_tutorial("diamond_asteroid_klik");
							wait_till_next_tutorial=ALL.fps_current_1sec*4;
						
					}
				
			}
			
			
		}
		
	}
	
	/// <summary>
	/// Marks as seen and unlocked everything for the phases below final_state, cumulatively:
	/// final_state 3 runs the blocks for &gt;0, &gt;1 and &gt;2. It writes only PlayerPrefs and
	/// leaves "Faza hry" untouched. A value of 0 or less changes nothing, and the &gt;6 block is
	/// empty.
	/// </summary>
	public void odomkni_vsetko_az_po(int final_state){
		
		print("===> odomkni_vsetko_az_po "+final_state);
		
		if(final_state>0){
			
			// Writing 10 marks these two click hints seen, which show_tutorial itself never does
			// for them.
			PlayerPrefs.SetInt("TUTORIAL_asteroidy_klik",10);
			PlayerPrefs.SetInt("TUTORIAL_enter_the_game_klik",10);
			
		}
		
		if(final_state>1){
			
			PlayerPrefs.SetInt("TUTORIAL_travy_asteroid_klik",10);
			PlayerPrefs.SetInt("TUTORIAL_quests_info",10);
			
		}
		
		if(final_state>2){
			
			
			PlayerPrefs.SetInt("tutorial_1_quest_completed",1);
			
			PlayerPrefs.SetInt("TUTORIAL_money_info_lista",10);
			
			// The key is built with level 0, so it satisfies phase 2's Wheel_Rolled test only
			// while the saved PLAYER_LEVEL is 0.
			PlayerPrefs.SetInt("Wheel_Rolled_0",10);
			
			
			PlayerPrefs.SetInt("button_quests_unlocked",1);
			PlayerPrefs.SetInt("button_koleso_unlocked",1);
			
			
			PlayerPrefs.SetInt("first_money_asteroids_spawned",1);
			
			// Money, and diamonds further below, are seeded only when the saved value is 0, so
			// existing savings are kept.
			if(PlayerPrefs.GetInt("SCORE")==0){PlayerPrefs.SetInt("SCORE",1000000);}
			
			

		}
		
		if(final_state>3){
			
			
			
			PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty",10);
			PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty2",10);
			PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty3",10);
			PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty4",10);
			PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty5",10);
			PlayerPrefs.SetInt("TUTORIAL_kupenie_rotacii_za_diamanty6",10);
			
				PlayerPrefs.SetInt("button_purchace_shop_unlocked",1);
				PlayerPrefs.SetInt("purchace_shop_diamonds_visual_unlocked",1);
				
			
			PlayerPrefs.SetInt("TUTORIAL_quests2_unlocked",10);
			
			
			if(PlayerPrefs.GetInt("SCORE_DIAMONDS")==0){PlayerPrefs.SetInt("SCORE_DIAMONDS",5000);}
			
			
		}
		
		
		
		if(final_state>4){
			
			PlayerPrefs.SetInt("TUTORIAL_bazzar_otvorenie",10);
			PlayerPrefs.SetInt("TUTORIAL_bazzar_kupa_in_itemu",10);
			PlayerPrefs.SetInt("TUTORIAL_bazzar_item_in_pokladanie",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_klik_nan",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_speed_up_build",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_speed_up_build2",10);


			PlayerPrefs.SetInt("button_bazzar_unlocked",1);
			PlayerPrefs.SetInt("worldpart_klik_unlocked",1);

		}
		
		
		if(final_state>5){
			

			
			// The phase 5 craft marks leave out worldpart_odznacenie, so its hint and its bazaar
			// slot reward can still come.
			PlayerPrefs.SetInt("TUTORIAL_worldpart_money_production",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_move",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_craft",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_otvorenie",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_otvorenie2",10);
			
			PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_speed_up",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_speed_up2",10);
			PlayerPrefs.SetInt("TUTORIAL_worldpart_craft_speed_up3",10);
			
			PlayerPrefs.SetInt("worldpart_move_unlocked",1);
			PlayerPrefs.SetInt("worldpart_craft_unlocked",1);


		}
		
		if(final_state>6){
			
		}
		
	}
	
	
	
	/// <summary>
	/// Scheduled with Invoke on every phase 1 pass. Cancelling drops the other queued calls. The
	/// hint is offered without forcing, so it waits until any current hint is gone.
	/// </summary>
	public void trava_terraform_delayed(){
		
		CancelInvoke("trava_terraform_delayed");
		
		show_tutorial("trava_terraform",false);
	}
	
	
}
