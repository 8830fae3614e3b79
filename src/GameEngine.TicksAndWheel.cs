/*
 * Runs the per-physics-tick housekeeping and the reward wheel. FixedUpdate calls its helpers in a
 * fixed order each tick: it updates and saves the score, times out the shop camera, runs the
 * countdowns, handles honey and keyboard input, and runs checks gated on ALL.timer multiples. It
 * then re-places the planet buttons if the world moved and steers the running event. For the
 * wheel, roztoc_koleso picks an outcome and turns it into a target angle, which stores it in
 * last_selected_vyhra, and ziskaj_vyhru_ukaz_fx reads that field to pay out or to start an event,
 * attack or defense. Events share prebiehajuci_event, prebiehajuci_event_started and end_event;
 * event_give_up closes one and delayed_event_destroy clears its objects a second later.
 */
using UnityEngine;
using System;


public partial class GameEngine : MonoBehaviour
{
	/// <summary>
	/// Called once per FixedUpdate tick, so every counter here is measured in physics ticks; each
	/// decrement is guarded by a greater-than-zero test, so no counter goes below zero.
	/// </summary>
	public void FU_rozne_pocitadla()
	{
		if (itemScript.unable_to_buy_timer > 0)
		{
			itemScript.unable_to_buy_timer--;
		}
		// The calm gap and the spell timers run down by one a tick. While a spell's timer runs, the rain
		// drops a ball every 25 ticks, the diamond spell a diamond ball each tick, and the big auto click
		// taps every tappable object every 25 ticks.
		if (GLOBAL_KLUD_TIMER > 0) GLOBAL_KLUD_TIMER--;
		// The test runs after the decrement, so a timer of 100 drops balls at 75, 50, 25 and 0,
		// four in all.
		if (ballrain_timer > 0) { ballrain_timer--; if (ballrain_timer % 25 == 0) create_microEVENT("ball_rain"); }
		if (goldball_timer > 0) { goldball_timer--; create_microEVENT("gold_ball"); }
		if (white_blue_spell_timer > 0) { white_blue_spell_timer--; if (white_blue_spell_timer % 25 == 0) create_microEVENT("big_kick"); }
		//---------------------------
		if (exit_countdown > 0)
		{
			exit_countdown--;
			if (exit_countdown == 0)
			{
				Button.setAllCollidersActive("exit_confirmation", false);
				Button.setAllButtonScriptsActive("exit_confirmation", false);

				GameObject.Find("bg_exit_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
				GameObject.Find("exit_dolne_okno").GetComponent<goTo2>().state = 0;
			}
		}

		// The two flags are one-shot requests: clearing them makes each request buzz once. While
		// vibration is off they are not cleared, so a pending request fires once vibration is
		// switched on.
		if (vibration)
		{
			if (tick_vibration)
			{
				tick_vibration = false;
				Vibration.Vibrate(25);
			}
			if (tick_strong_vibration)
			{
				tick_strong_vibration = false;
				Vibration.Vibrate(100);
			}
			
		}
	}

	/// <summary>
	/// Static, so it can be called without an instance; it reads current and maximum spins from the
	/// BM_MANAGER on the main camera into five named TextMesh objects. For 3 of 10 it shows "3 /
	/// 10", twice "3" and twice "10". Each named object must exist, or GetComponent is called on
	/// null.
	/// </summary>
	public static void refresh_spins_info()
	{
		GameObject.Find("spins_text").GetComponent<TextMesh>().text = "" + Camera.main.GetComponent<BM_MANAGER>().current_spins + " / "
			+ Camera.main.GetComponent<BM_MANAGER>().current_spins_max;
		//--------------refresh both numbers over the spin button
		GameObject.Find("spins_current_txt").GetComponent<TextMesh>().text = "" + Camera.main.GetComponent<BM_MANAGER>().current_spins;
		GameObject.Find("spins_current_txt2").GetComponent<TextMesh>().text = "" + Camera.main.GetComponent<BM_MANAGER>().current_spins;
		//------------------------------
		GameObject.Find("spins_maximum_txt").GetComponent<TextMesh>().text = "" + Camera.main.GetComponent<BM_MANAGER>().current_spins_max;
		GameObject.Find("spins_maximum_txt2").GetComponent<TextMesh>().text = "" + Camera.main.GetComponent<BM_MANAGER>().current_spins_max;
	}

	public void FU_misc_checks_every_1_sec()
	{
		// Fires on ticks where ALL.timer is a multiple of ALL.fps; with fps 50 that is timer 0,
		// 50, 100 and so on.
		if (ALL.timer % (ALL.fps * 1) == 0)
		{
			// The spin texts are rewritten only when the count differs from the cached
			// current_spins_old, which skips the five lookups on unchanged checks.
			if (Camera.main.GetComponent<BM_MANAGER>().current_spins != current_spins_old)
			{
				current_spins_old = Camera.main.GetComponent<BM_MANAGER>().current_spins;
				refresh_spins_info();
			}


			skontroluj_ci_je_nieco_nove_v_shopoch();
			set_background_automatically_by_situation();
		}
	}

	public void FU_misc_checks_every_XYZ_sec()
	{
		// The interval in seconds comes from PlayerPrefs "reconnecting_timer" and must be
		// positive, since 0 makes the modulo divide by zero.
		if (ALL.timer % (ALL.fps * PlayerPrefs.GetInt("reconnecting_timer")) == 0)
		{
			//------------------------------------------------
			//---------------------RECONNECTING_SIGNAL--------
			//------------------------------------------------
			if (PlayerPrefs.GetString("VYPNI_INTERNET") != "OFF")
			{
				// Offline here means reachable neither by local network nor by carrier data.
				if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork
					&& Application.internetReachability != NetworkReachability.ReachableViaCarrierDataNetwork)
				{
					// When offline and no DisConnected object exists, the counter is reset and the
					// scene is reloaded through RELOAD_SCENE(true).
					if (GameObject.Find("DisConnected") == null)
					{
						PlayerPrefs.SetInt("reconnecting_counter", 0);
						RELOAD_SCENE(true);
					}
					else
					{
						// On later offline checks the counter grows and picks the sprite:
						// remainder 0 keeps index 1 set just below, and 1, 2 and 3 pick 2, 3 and
						// 4. A counter of 5 gives remainder 1 and sprite 2.
						PlayerPrefs.SetInt("reconnecting_counter", PlayerPrefs.GetInt("reconnecting_counter")+1);
						
						//-------------------
						int counter = PlayerPrefs.GetInt("reconnecting_counter");
						//-------black-------
						GameObject.Find("DisConnected").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.disconnected_list[1];
						//-------flicky------
						if (counter%4 == 1)
						{
							GameObject.Find("DisConnected").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.disconnected_list[2];
						}
						else if (counter%4 == 2)
						{
							GameObject.Find("DisConnected").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.disconnected_list[3];
						}
						else if (counter%4 == 3)
						{
							GameObject.Find("DisConnected").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.disconnected_list[4];
						}
					}
				}//------------else
				else
				{
					// Back online, the scene is reloaded only if offline checks were counted.
					// Resetting the counter first stops the next online check from reloading
					// again.
					if (PlayerPrefs.GetInt("reconnecting_counter") != 0)
					{
						PlayerPrefs.SetInt("reconnecting_counter", 0);
						RELOAD_SCENE(true);
					}
				}
			}
		}
	}

	public void delay_honey_end()
	{
		// Invoke finds the method by its name string, so renaming delay_honey_end2 stops end_event
		// from ever being set. Once set, FixedUpdate calls event_give_up.
		Invoke("delay_honey_end2", 2);
	}
	public void delay_honey_end2()
	{
		end_event = true;
	}

	/// <summary>
	/// Counts every finished event in PlayerPrefs, winds down the objects of the running event
	/// kind, then resets the shared event state, schedules the cleanup and brings the GUI back.
	/// </summary>
	public void event_give_up(bool result=false)
	{
		PlayerPrefs.SetInt("PLAYER_events_completed", PlayerPrefs.GetInt("PLAYER_events_completed") + 1);

		//------
		if (prebiehajuci_event == "event0")//rainbow event
		{
			//------------------------at first stop creating new oblaks------------
			CancelInvoke("create_microBONUS_OBLAKY");
			// Both repeating cloud spawns are cancelled before the existing clouds are changed, so
			// no fresh cloud appears after the wind-down.
			CancelInvoke("create_microBONUS_OBLAKY_BIG");
			//-------------------------------rest o fthem is automatical class-based behaviour----------------
			foreach (BallClickButton button in FindObjectsOfType (typeof(BallClickButton)) as BallClickButton[])
			{
				// Only buttons that carry a middleBallMagnet are changed. Clouds get inverse set
				// to -40 and health 50.
				if (button.gameObject.GetComponent<middleBallMagnet>() != null)
				{
					if (button.oblak || button.oblak_big)
					{
						button.gameObject.GetComponent<middleBallMagnet>().inverse = -1*40;
						button.health = 50;
					}

					if (button.rainbow)
					{
						button.health = 50;
						// Rainbow balls get timeToLive 41 and lose their explosion prefab.
						button.timeToLive = 41; //-new time after which makes auto explosion
						button.explo_prefab = null;
					}


				}
			}

			
			

			FX_lightning_obj_ref.GetComponent<ParticleSystem>().enableEmission = false;

			//---------------pre SPINS---SPINS-------------------------------------

			if (PlayerPrefs.GetInt("PLAYER_events_completed") == 1)
			{

				ALL.notification_TEXT("+2 Bonus Max Spins Gift");

	

				ALL.spins_max_increase(2, GameObject.Find("WORLD").transform.position ,0.6f);

				SHOW_PLAYER_OWNED_SPINS_TOP_INFO();
			}
		}
		
		if (prebiehajuci_event == "event1")//honey event
		{
			//---------------------------------
			
			foreach (BallClickButton button in FindObjectsOfType (typeof(BallClickButton)) as BallClickButton[])
			{
				// Every honey button gets timeToLive 0.
				if (button.honey)
				{
					button.timeToLive = 0;
				}
			}
			
		}
		
		if (prebiehajuci_event == "event2")//nature event
		{
			//-------------------------------rest o fthem is automatical class-based behaviour----------------
			foreach (BallClickButton button in FindObjectsOfType (typeof(BallClickButton)) as BallClickButton[])
			{
				if (button.nature)
				{
					button.health = 50;
					button.explo_prefab = null;
				}
				
				if (button.nature_ruza)
				{
					button.health = 50;
					button.explo_prefab = null;
				}
				
				// This runs for every BallClickButton found, not only nature ones, giving each
				// timeToLive 200.
				button.timeToLive = 200;
			}
			
			// Objects tagged event2 that carry a magnet are set to move out, and their inverse is
			// tripled.
			foreach (GameObject obj in GameObject.FindGameObjectsWithTag ("event2"))
			{
				if (obj.GetComponent<middleBallMagnet>() != null)
				{
					obj.GetComponent<middleBallMagnet>().move_out = true;
					obj.GetComponent<middleBallMagnet>().inverse *= 3;
				}
			}
		}



		//------------------------------------normal tail------
		GameObject.Find("antiworld_collision").GetComponent<BoxCollider>().enabled = false;

		// With end_event and prebiehajuci_event_started cleared, FixedUpdate stops calling this
		// method on later ticks.
		end_event = false;
		prebiehajuci_event_started = false;
		
		prebiehajuci_event = "";




		// The cleanup runs one second later through Invoke by name.
		Invoke("delayed_event_destroy", 1);


		//always and all things
		GameObject.Find("button_options").GetComponent<Button>().animshow_most_GUI();
		GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;

	}

	/// <summary>
	/// Removes every object tagged event0 or event2 with DestroyImmediate and zeroes the static
	/// counts that FixedUpdate compares against zero. Rainbow buttons have should_end_event cleared
	/// before they are destroyed.
	/// </summary>
	public void delayed_event_destroy()
	{
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag ("event0"))
		{
			if (obj.GetComponent<BallClickButton>() != null)
			{
				if (obj.GetComponent<BallClickButton>().rainbow)
				{
					obj.GetComponent<BallClickButton>().should_end_event = false;
				}
			}

			DestroyImmediate(obj);
		}

		BallClickButton.oblak_count = 0;
		BallClickButton.rainbow_count = 0;

		foreach (GameObject obj in GameObject.FindGameObjectsWithTag ("event2"))
		{
			DestroyImmediate(obj);
		}
		BallClickButton.nature_count = 0;

		// For a nature event, end_event is set after the cleanup.
		if (prebiehajuci_event == "event2")
		{
			end_event = true;
		}

		prebiehajuci_event = "";
	}

	public void FU_optimalizacie_shop_camery()
	{
		// While the shop is closed, the timeout counts down and the camera is switched off on the
		// tick it reaches 0. It then drops to -1, where the countdown stops. With a maximum of 100
		// the camera goes off on the 100th closed tick.
		if (!Shop_HideShow.open)
		{
			//-------shop closed, switch its camera off after a while
			if (shop_camera_timeout >= 0)
			{
				shop_camera_timeout--;
				if (shop_camera_timeout == 0)
				{
					GameObject.Find("shop_camera").GetComponent<Camera>().enabled = false;
				}
			}
		}
		else
		{
			// While the shop is open, the camera is re-enabled only when the timeout is not
			// already at its maximum, that is just after reopening. The timeout is then held at
			// the maximum.
			if (shop_camera_timeout != shop_camera_timeout_max)
			{
				GameObject.Find("shop_camera").GetComponent<Camera>().enabled = true;
			}
			shop_camera_timeout = shop_camera_timeout_max;
		}
	}

	public void FU_CHECKS_WHEN_SCORE_CHANGES()
	{
		// The text updates on any tick where SCORE differs from the last saved value. A change in
		// diamonds alone shows up only on the next save tick.
		if (SCORE_old != SCORE)
		{
			link_SCORE.text = pridaj_ciarky(SCORE);
			link_SCORE_DIAMONDS.text = "" + SCORE_DIAMONDS;
		}
		//-------save the score only every few ticks
		if (ALL.timer % 6 == 0)
		{
			if (SCORE_old != SCORE || SCORE_DIAMONDS_old != SCORE_DIAMONDS)
			{
				PlayerPrefs.SetInt("SCORE", SCORE);
				PlayerPrefs.SetInt("SCORE_DIAMONDS", SCORE_DIAMONDS);
				SCORE_old = SCORE;
				SCORE_DIAMONDS_old = SCORE_DIAMONDS;
				link_SCORE.text = pridaj_ciarky(SCORE);
				link_SCORE_DIAMONDS.text = "" + SCORE_DIAMONDS;
			}
		}
	}

	public void FixedUpdate()
	{
		// Runs the helpers above in this order on every physics tick.
		FU_CHECKS_WHEN_SCORE_CHANGES();
		FU_optimalizacie_shop_camery();
		FU_rozne_pocitadla();
		FU_honey_check();
		FU_keyboard_keys();
		FU_misc_checks_every_1_sec();
		FU_misc_checks_every_XYZ_sec();

		//-------the world moved, place the buttons around the planet again
		if (Vector3.Distance(world_pos_old, ALL.WORLD_LINK.transform.position) > 0.001f)
		{
			if (posledne_umiestnenie_chooseov == "in")
			{
				umiestni_tlacitka_okolo_planety_in();
			}
			else if (posledne_umiestnenie_chooseov == "out")
			{
				umiestni_tlacitka_okolo_planety_out();
			}
			else if (posledne_umiestnenie_chooseov == "mid")
			{
				umiestni_tlacitka_okolo_planety_mid();
			}
		}
		world_pos_old = ALL.WORLD_LINK.transform.position;

		//-------running event
		if (prebiehajuci_event_started)
		{
			// An ended event is closed here. A rainbow event with no clouds and no rainbow left
			// gets a new rainbow. A nature event with no nature objects left sets end_event, which
			// is handled on the next tick.
			if (end_event)
			{
				event_give_up(true);
			}
			else if (prebiehajuci_event == "event0" && BallClickButton.oblak_count == 0 && BallClickButton.rainbow_count == 0)
			{
				create_microBONUS_RAINBOW();
			}

			if (prebiehajuci_event == "event2" && BallClickButton.nature_count == 0)
			{
				end_event = true;
			}
		}
	}

	public void roztoc_koleso()
	{
		float uhol = urci_uhol_podla_vyhry(urci_vyhru_v_kolese());
		KOLESO_obj.GetComponent<KOLESO_ROTATION_SCRIPT>().startSpinningToRot(uhol);
	}

	/// <summary>
	/// The outcome is chosen in this order: a held keypad key 1 to 8 forces it; otherwise the
	/// per-world list is used; otherwise a roll from 0 to 999 decides.
	/// </summary>
	public string urci_vyhru_v_kolese()
	{


		
		if (Input.GetKey(KeyCode.Keypad1)){
			
			return "money_common";
		}
		else if (Input.GetKey(KeyCode.Keypad2)){
			
			return "money_rare";
		}
		else if (Input.GetKey(KeyCode.Keypad3)){
			
			return "money_epic";
		}
		else if (Input.GetKey(KeyCode.Keypad4)){
			
			return "event";
		}
		else if (Input.GetKey(KeyCode.Keypad5)){
			
			return "attack";
		}
		else if (Input.GetKey(KeyCode.Keypad6)){
			
			return "defense";
		}
		else if (Input.GetKey(KeyCode.Keypad7)){
			
			return "steal";
		}
		else if (Input.GetKey(KeyCode.Keypad8)){
			
			return "resources";
		}
		// The roll is drawn before the list check, so a random value is consumed even when the
		// list decides.
		int rand = UnityEngine.Random.Range(0,1000);

		//---------wheel_rolling_list---
		if (PlayerPrefs.GetString("LEVEL_"+WORLD_MANAGER.CURRENT_WORLD +"wheel_rolling_list") != string.Empty)
		{
			int last_index = PlayerPrefs.GetInt("LEVEL_"+WORLD_MANAGER.CURRENT_WORLD +"wheel_rolling_index");
			PlayerPrefs.SetInt("LEVEL_"+WORLD_MANAGER.CURRENT_WORLD +"wheel_rolling_index", last_index+1);
			
			int length = PlayerPrefs.GetString("LEVEL_"+WORLD_MANAGER.CURRENT_WORLD +"wheel_rolling_list").Split(new char[]{','}).Length;
			if (last_index >= length)
			{
				return PlayerPrefs.GetString("LEVEL_"+WORLD_MANAGER.CURRENT_WORLD +"wheel_rolling_list").Split(new char[]{','})[UnityEngine.Random.Range (0, length)];
			}
			else
			{
				return PlayerPrefs.GetString("LEVEL_"+WORLD_MANAGER.CURRENT_WORLD +"wheel_rolling_list").Split(new char[]{','})[last_index%length];
			}

		}

		//---------------
		if (rand >=0 && rand<350){
			return "money_common";
		}
		else if (rand >=350 && rand<500){
			return "money_rare";
		}
		else if (rand >=500 && rand<550){
			return "money_epic";
		}
		else if (rand >=550 && rand<630){
			return "event";
		}
		else if (rand >=630 && rand<750){
			return "attack";
		}
		else if (rand >=750 && rand<870){
			return "defense";
		}
		else if (rand >=870 && rand<950){
			return "steal";
		}
		else if (rand >=950 && rand <=1000){
			return "resources";
		}
		
		//---------paranoid else halt------------------------------
		else{//halt
			print ("koleso problem");
			return "undefined";
		}

	}
	/// <summary>
	/// Stores the outcome, then returns a base angle in 45-degree steps plus 15 to 41, which stays
	/// below the next base. Steal is 0, event 45, rare 90, resources 135, epic 180, attack 225,
	/// common 270 and defense 315. A rare outcome with an offset of 20 gives 110. An unknown
	/// outcome gives 0.
	/// </summary>
	public float urci_uhol_podla_vyhry(string vyhra)
	{
		print ("koleso roztocenie = " + vyhra);

		last_selected_vyhra = vyhra;
	
		float small_random = UnityEngine.Random.Range(15f, 41f);
		
		if (vyhra == "resources"){
			return 1*90+45 + small_random;
		}
		else if (vyhra == "event"){
			return 0*90+45 + small_random;
		}
		else if (vyhra == "money_common"){
			return 3*90 + small_random;
		}
		else if (vyhra == "steal"){
			return 0*90 + small_random;
		}
		else if (vyhra == "attack"){
			return 2*90+45 + small_random;
		}
		else if (vyhra == "money_rare"){
			return 1*90 + small_random;
		}
		else if (vyhra == "defense"){
			return 3*90+45 + small_random;
		}
		else if (vyhra == "money_epic"){
			return 2*90 + small_random;
		}
		else{
			return 0;
		}
	}
	/// <summary>
	/// The effects appear midway between the wheel and its arrow.
	/// </summary>
	public void ziskaj_vyhru_ukaz_fx()
	{
		//----------------------------
		//-----------SHOW-FX----------

		//--------koleso-suradnice-------------
		Vector3 kolesovy_stred = (GameObject.Find("koleso").transform.position + GameObject.Find("koleso_sipka").transform.position)/2.0f;
		
		//----------------------
		
		
		if (last_selected_vyhra == "money_common")
		{
			ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_money = true;

			Instantiate(FX_level_up, kolesovy_stred ,new Quaternion());
			
			// Common spawns 25 coins worth 4 each, rare 41 coins worth 6 plus one worth 4, and
			// epic 50 coins worth 30.
			for (int i=0; i< 25 ;i++)
			{
				obj = (GameObject)Instantiate(coin_fx_prefab, ALL.newVector3(0.0f, -3.8f, -80), new Quaternion());
				obj.GetComponent<TWEENER>().money_increase = 4;
			}
			
			
			GameObject.Find("button_UP").GetComponent<goTo2>().state = 1;
		}
		else if (last_selected_vyhra == "money_rare")
		{
			ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_money = true;

			Instantiate(FX_level_up, kolesovy_stred ,new Quaternion());
			
			for (int i=0; i< 41 ;i++)
			{
				obj = (GameObject)Instantiate(coin_fx_prefab, ALL.newVector3(0.0f, -3.8f, -80), new Quaternion());
				obj.GetComponent<TWEENER>().money_increase = 6;
			}

			obj = (GameObject)Instantiate(coin_fx_prefab, ALL.newVector3(0.0f, -3.8f, -80), new Quaternion());
			obj.GetComponent<TWEENER>().money_increase = 4;

			GameObject.Find("button_UP").GetComponent<goTo2>().state = 1;
		}
		else if (last_selected_vyhra == "money_epic")
		{
			ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_money = true;

			Instantiate(FX_level_up, kolesovy_stred ,new Quaternion());
			
			for (int i=0; i< 50 ;i++)
			{
				obj = (GameObject)Instantiate(coin_fx_prefab, ALL.newVector3(0.0f, -3.8f, -80), new Quaternion());
				obj.GetComponent<TWEENER>().money_increase = 30;
			}
			GameObject.Find("button_UP").GetComponent<goTo2>().state = 1;
		}
		//------------------------------


		
		//--------------value---------------------
		else if (last_selected_vyhra == "resources")
		{
			ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_dia = true;

			Instantiate(reward_FX2_blue, kolesovy_stred ,new Quaternion());
			
			// Resources spawns one diamond worth 1, with its momentum halved and its speed cut to
			// a tenth.
			for (int i=0; i< 1 ;i++)
			{
				obj = (GameObject)Instantiate(dia_fx_prefab, ALL.newVector3(0.0f, -3.8f, -80), new Quaternion());
				obj.GetComponent<TWEENER>().dia_increase = 1;
				obj.GetComponent<TWEENER>().multiply_hybnost = 0.5f;
				obj.GetComponent<TWEENER>().speed *= 0.1f;
			}

			GameObject.Find("button_UP").GetComponent<goTo2>().state = 1;
		}

		//--------------EVENT--------------------
		if (last_selected_vyhra == "event")
		{
			ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_event = true;
			int rand = UnityEngine.Random.Range(0,3);//0-rainbow,1-honey,2-nature
			// A repeat of the previous event is rerolled only once, so it can still repeat. The
			// very first event is always rainbow.
			if (rand == PlayerPrefs.GetInt("last_event"))
			{
				rand = UnityEngine.Random.Range(0,3);
			}
			if (PlayerPrefs.GetString("first_event") == "") 
			{
				PlayerPrefs.SetString("first_event","done");
				rand = 0;
			}

			//---------------------
			PlayerPrefs.SetInt("last_event", rand);
			// This gives "event0", "event1" or "event2", the names that event_give_up and
			// FixedUpdate test.
			prebiehajuci_event = "event" + rand;
			
			
			print ("vyhra "+ prebiehajuci_event);
			
			
			if (rand == 0)
			{
				Instantiate(reward_FX2_blue, kolesovy_stred ,new Quaternion());
			}
			if (rand == 1)
			{
				Instantiate(reward_FX2_orange, kolesovy_stred ,new Quaternion());
				//------------honey----------
				
				create_microEVENT("honey_X");
				create_microEVENT("honey_Y");
				create_microEVENT("honey_Z");
			}
			if (rand == 2)
			{
				Instantiate(reward_FX2_green, kolesovy_stred ,new Quaternion());
				//------------nature----------
			}
			
			GameObject.Find("button_give_up").GetComponent<goTo2>().state = 1;
		
			//------GUI-vyhodit-von--
			GameObject.Find("button_options").GetComponent<Button>().animhide_most_GUI();
			
			Invoke("delayed_event_start", 0.3f);
		}
		//---------ATTACK-------------
		if (last_selected_vyhra == "attack")
		{

			//------GUI-vyhodit-von--
			GameObject.Find("button_options").GetComponent<Button>().animhide_most_GUI();

			// Attack and steal take the same path: all buttons are disabled, both top menus are
			// closed, and PLAYER_HAS_ATTACK runs 0.75 seconds later.
			Button.ENABLE_ALL_BUTTONS = false;
			Button.TOTAL_CLOSE_MAIN_LEFT_TOP();
			Button.TOTAL_CLOSE_MAIN_RIGHT_TOP();

			Invoke("PLAYER_HAS_ATTACK", 0.75f);
		}
		//-------------steal-------------------------
		else if (last_selected_vyhra == "steal")
		{
			
			
			
			//------GUI-vyhodit-von--
			GameObject.Find("button_options").GetComponent<Button>().animhide_most_GUI();
			
			Button.ENABLE_ALL_BUTTONS = false;
			Button.TOTAL_CLOSE_MAIN_LEFT_TOP();
			Button.TOTAL_CLOSE_MAIN_RIGHT_TOP();
			
			Invoke("PLAYER_HAS_ATTACK", 0.75f);
		}
		//-------------DEFENSE-ShieldFX--
		else if (last_selected_vyhra == "defense")
		{
			// Defense turns on the shield buttons around the planet, sets the shields
			// automatically and shows the automatic-shield button before the delayed display.
			ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_defend = true;
			zapni_tlacitka_okolo_planety("shields");
			last_selected_vyhra = "defense";
			
			ALL.WORLD_auto_sizer_LINK.set_shields_automaticaly();
			
			//------GUI-vyhodit-von--
			GameObject.Find("button_options").GetComponent<Button>().animhide_most_GUI();
			GameObject.Find("button_shield_automaticaly").GetComponent<goTo2>().state = 1;
			
			Invoke("delayed_defense_show", 0.8f);
		}
		else
		{
			last_selected_vyhra = "";
		}
		// The wheel is marked free again, and its button returns 0.2 seconds later.
		Button.koleso_je_pouzivane = false;
		
		Invoke("delayed_button_koleso_UP", 0.2f);
	}

}
