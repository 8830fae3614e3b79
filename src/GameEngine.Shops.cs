/*
 * Builds the two shop screens under the shared "shop_items" parent, reusing pooled GameObjects
 * rather than creating new ones each time. SpawnBazzar lays out current_shoplist as a two-column
 * grid, and SpawnShop lays out BM_MANAGER.current_missions_list one per row. Each entry is a
 * comma-separated string split into pom_stringlist, and its fields are written into child TextMesh
 * and SpriteRenderer components looked up by name. Both methods first let BM_MANAGER refresh its
 * lists, park the other screen's pooled objects, and add up vyska_itemov_shopu as the total
 * content height. On the last entry they move their own header into view and park the other
 * screen's header.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public partial class GameEngine : MonoBehaviour {

	//*******************************************************************************
	//************************************ BAZZAR ***********************************	
	//*******************************************************************************

	public void SpawnBazzar()
	{
		ALL.WORLD_MANAGER_LINK.refresh_player_elements();
		GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().refresh_current_world_visual();

		// All three calls must finish before the layout loop, because the loop reads
		// current_shoplist only after the third step has updated it.
		Camera.main.GetComponent<BM_MANAGER>().reload_current_bazzar_itemlist(); // 1) podla current_shoplist nanastuj current itemlisty itemov
		Camera.main.GetComponent<BM_MANAGER>().CHECK_BAZZAR_SHOP(); // 2) podla current itemlistov doplnaj novych itemov a zahodzuj 3+ expirovane itemy
		actualize_shoplist_RIGHT_BAZZAR(); // 3) na zaver aktualizujem listy current_shoplistu podla change_bazzarlistov

		vyska_itemov_shopu = 0;

		// bazzar vzdy zobrazuje len 2 itemy v riadku pokojne namiesto do riadkov deliteLNEHO 6-ymi tak ich mozem delit 2-ma
		int i = 0;		
		// An odd count is padded to even so the last row is never half empty, e.g. 5 entries give
		// 6 slots, and slot 5 becomes the blank filler.
		int potrebne_itemov = current_shoplist.Count;
		bool je_to_neparne = false;
		if (potrebne_itemov % 2 == 1) {
			je_to_neparne = true;
			potrebne_itemov += 1;
		}

		deactivate_bazzar_pooled_items(potrebne_itemov);
		// Passing 0 moves every pooled mission object to x = 1000 and disables its scripts, so
		// only marketplace objects stay visible.
		deactivate_mission_pooled_items(0);

		// tvorba itemov v shope - ak ich je menej ako shopCount		
		for (int j = 0; j < potrebne_itemov; j++) {					

			// A reused object may have been the blank filler on an earlier pass, which disabled
			// its coin, buy button and time check, so these are switched back on here. Fresh
			// instances keep the prefab's defaults.
			if (j < pooling_objekty_bazzaru.Count) {
				obj = pooling_objekty_bazzaru[j];
				
				obj.transform.Find("coin").GetComponent<SpriteRenderer>().enabled = true;

				obj.transform.Find("button_buy").GetComponent<BoxCollider>().enabled = true;
				obj.transform.Find("button_buy").GetComponent<Button>().enabled = true;
				obj.transform.Find("button_buy").transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;
				obj.transform.Find("button_buy").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;					

				obj.GetComponent<BazzarItem_TimeCheck>().enabled = true;
				
			} else {				
				obj = Instantiate(bazzar_item) as GameObject;
				pooling_objekty_bazzaru.Add(obj);
			}

			obj.transform.parent = GameObject.Find("shop_items").transform;
				
			float vyska = 2.35f;
			
			// i always equals j here, because both start at 0 and rise once per pass. Even j goes
			// to the left column (x = -1.37) and odd j to the right (x = 1.35). For odd j,
			// subtracting j%2 gives the slot the same y as its left neighbour. Trace: j = 0 and j
			// = 1 both get y = 0 * 2.37 - 1.175 = -1.175, and j = 2 and j = 3 get 2 * 2.37 - 1.175
			// = 3.565.
			obj.transform.localPosition = newVector3(-1.37f + j%2 * 2.72f, (i-(j%2))*(vyska + 0.02f) - 0.5f * vyska, 0);			
			// Height is added per slot, not per row, so two slots sharing a row add 2.36 each.
			vyska_itemov_shopu += (vyska + 0.01f);
			obj.transform.eulerAngles = newVector3(45, 0, 0);	


			
			
			/// vytvaranie buy itemu pre EMPTY bazzar item
			if (j == potrebne_itemov - 1 && je_to_neparne) {
				
				// This branch runs only for the padding slot added when the count was odd. It
				// clears all text, shows bazzar_empty_item, and disables buying and the expiry
				// countdown, so the slot cannot be bought or tick down.
				obj.transform.Find("item_name").GetComponent<TextMesh>().text = string.Empty;
				obj.transform.Find("item_name2").GetComponent<TextMesh>().text = string.Empty;	

				obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = bazzar_empty_item;
				obj.transform.Find("item").transform.Find("item_inside").GetComponent<SpriteRenderer>().sprite = null;
				
				obj.transform.Find("item_expiration").GetComponent<TextMesh>().text = string.Empty;		
				obj.transform.Find("item_cost").GetComponent<TextMesh>().text = string.Empty;
				obj.transform.Find("item_cost2").GetComponent<TextMesh>().text = string.Empty;
				
				obj.transform.Find("bg_gold").GetComponent<SpriteRenderer>().enabled = false;	
				obj.transform.Find("coin").GetComponent<SpriteRenderer>().enabled = false;

				obj.transform.Find("button_buy").GetComponent<BoxCollider>().enabled = false;
				obj.transform.Find("button_buy").GetComponent<Button>().enabled = false;
				obj.transform.Find("button_buy").transform.Find("B1").GetComponent<SpriteRenderer>().enabled = false;
				obj.transform.Find("button_buy").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;					
				
				obj.GetComponent<BazzarItem_TimeCheck>().enabled = false;

			}
			/// vytvaranie buy itemu pre klasicke bazzar itemy
			else {

				// Fields read from the entry: 0 name, 1 element characters (the first one picks
				// the colour), 2 kind, 4 graphic index, 5 coin price, 6 expiration text, 7 status
				// token. An entry with fewer than eight fields throws on indexing, and a
				// non-numeric field 4 or 5 throws in int.Parse.
				pom_stringlist = new List<string>(current_shoplist[j].Split(new char[]{','}));				

				// The object's name is the whole raw entry string, not just the display name.
				obj.name = current_shoplist[j];                      
				obj.transform.Find("item").transform.Find("item_inside").GetComponent<SpriteRenderer>().sprite = GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().get_graphic_by_index(pom_stringlist[2], int.Parse(pom_stringlist[4]));

				// in item vytvaranie
				if (pom_stringlist[2] == "in") {
					// Each kind (in, out, mid) sets its own scale, position and rotation for the
					// icon. An unrecognised kind leaves whatever transform the pooled object had
					// from its last use.
					obj.transform.Find("item").transform.Find("item_inside").localScale = Vector3.one * 0.35f;
					obj.transform.Find("item").localScale = newVector3(1f, 1.3f, 1f);
					
					obj.transform.Find("item").transform.Find("item_inside").localPosition = newVector3(0, -0.7f, -0.58f);
					obj.transform.Find("item").transform.Find("item_inside").eulerAngles = obj.transform.Find("item").eulerAngles + newVector3(0, 0, 30f);
				}
				// out item vytvaranie
				else if (pom_stringlist[2] == "out") {
					obj.transform.Find("item").transform.Find("item_inside").localScale = newVector3(0.5f, 0.77f, 0);
					obj.transform.Find("item").localScale = newVector3(1f, 0.75f, 1f);
					
					obj.transform.Find("item").transform.Find("item_inside").localPosition = newVector3(0, -1.15f, -0.58f);
					obj.transform.Find("item").transform.Find("item_inside").localEulerAngles = newVector3(0, 0, 0);
				}
				// mid - shop only item vytvaranie
				else if (pom_stringlist[2] == "mid") {
					obj.transform.Find("item").transform.Find("item_inside").localScale = newVector3(0.5f, 0.66f, 0);
					// mid items take their uniform scale from grafika_mid_shop_only_scale, using
					// the same graphic index (field 4) as the sprite lookup.
					obj.transform.Find("item").localScale = newVector3(1, 1, 1) * GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().grafika_mid_shop_only_scale[int.Parse(pom_stringlist[4])];
										
					obj.transform.Find("item").transform.Find("item_inside").localPosition = newVector3(0, 0.25f, -0.58f);
					obj.transform.Find("item").transform.Find("item_inside").localEulerAngles = newVector3(0, 0, 0);
				}
				
				// The price chooses which block of six backgrounds is used, e.g. a price of 2600
				// gives offset 2, a price of 1800 offset 1 and a price of 900 offset 0.
				int world_offset = 0;
				if (int.Parse(pom_stringlist[5]) >= 2500) {
					world_offset = 2;
				}
				else if (int.Parse(pom_stringlist[5]) >= 1750) {
					world_offset = 1;
				}

				// The index is the element index of the first character of field 1 plus six per
				// offset, e.g. element index 2 with offset 1 reads WORLD_bazzar_pozadia[8].
				obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = WORLD_bazzar_pozadia[premen_element_na_index(pom_stringlist[1][0]) + (6 * world_offset)]; // nastavenie pozadia podla ceny daneho itemu				
				obj.transform.Find("item_name").GetComponent<TextMesh>().text = pom_stringlist[0];
				obj.transform.Find("item_name2").GetComponent<TextMesh>().text = obj.transform.Find("item_name").GetComponent<TextMesh>().text;

				obj.transform.Find("item_expiration_time").GetComponent<TextMesh>().text = pom_stringlist[6];

				// The expiry length must be set before _Start so the countdown starts from the
				// value derived from this item's price.
				obj.GetComponent<BazzarItem_TimeCheck>().total_time_to_expire = vypocitaj_cas_expiracie_bazzaru_z_ceny_itemu(int.Parse(pom_stringlist[5]));
				obj.GetComponent<BazzarItem_TimeCheck>()._Start();


				/// zapinanie IAP buttonov v pripade ak nemam K dispozicii K itemu
				if (GameEngine.SCORE < int.Parse(pom_stringlist[5])) {
					// If the player's SCORE is below the coin price, both buy-button sprites are
					// swapped for the purchace_bazzar_item_with_dia pair.
					obj.transform.Find("button_buy").transform.Find("B1").GetComponent<SpriteRenderer>().sprite = purchace_bazzar_item_with_dia1;
					obj.transform.Find("button_buy").transform.Find("B2").GetComponent<SpriteRenderer>().sprite = purchace_bazzar_item_with_dia2;
				}
				else {
					// An affordable item gets the prefab's pair back, which a pooled object may have
					// swapped on an earlier pass.
					obj.transform.Find("button_buy").transform.Find("B1").GetComponent<SpriteRenderer>().sprite = bazzar_item.transform.Find("button_buy").transform.Find("B1").GetComponent<SpriteRenderer>().sprite;
					obj.transform.Find("button_buy").transform.Find("B2").GetComponent<SpriteRenderer>().sprite = bazzar_item.transform.Find("button_buy").transform.Find("B2").GetComponent<SpriteRenderer>().sprite;
				}
				
				obj.transform.Find("item_cost").GetComponent<TextMesh>().text = pom_stringlist[5];
				obj.transform.Find("item_cost2").GetComponent<TextMesh>().text = obj.transform.Find("item_cost").GetComponent<TextMesh>().text;                                
				
				// item_cost_clear always keeps the plain price, even when item_cost is overwritten
				// with "Needs " further down.
				obj.transform.Find("item_cost_clear").GetComponent<TextMesh>().text = pom_stringlist[5];


				// ak je item zlaty tak sa vytvara gold item background, inak je normal background
				if (pom_stringlist[7] == "@0") {
					obj.transform.Find("bg_gold").GetComponent<SpriteRenderer>().enabled = true;
				}
				else {
					obj.transform.Find("bg_gold").GetComponent<SpriteRenderer>().enabled = false;
				}

				
				// The cost text, coin and buy button are reset to the unlocked layout on every
				// pass, because a pooled object may still carry the locked layout set below.
				obj.transform.Find("item_cost").transform.localPosition = newVector3(0.19f, -1.14f, -0.33f);
				obj.transform.Find("item_cost").GetComponent<TextMesh>().color = Color.yellow;

				obj.transform.Find("item_cost2").transform.localPosition = newVector3(0.21f, -1.16f, -0.28f);
				obj.transform.Find("coin").transform.localPosition = newVector3(0.47f, -1.122f, -0.35f);
				obj.transform.Find("coin").transform.localScale = newVector3(0.204f, 0.292f, 0.37f);
				obj.transform.Find("coin").GetComponent<SpriteRenderer>().sprite = bazzar_item.transform.Find("coin").GetComponent<SpriteRenderer>().sprite;

				
				obj.transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = false;

				obj.transform.Find("button_buy").GetComponent<BoxCollider>().enabled = true;	
				obj.transform.Find("button_buy").GetComponent<Button>().enabled = true;
				obj.transform.Find("button_buy").transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;

				
				// the OUT itemy potrebuju na seba dane elementy, inak sa danym itemom bude dat ratat s ELEMENT COST 5 tym velkeho
				if (pom_stringlist[2] == "out" && !BM_MANAGER.porovnaj_ma_hrac_aspom_jeden_z_elementov(pom_stringlist[1])) {
					
					// A locked out item gets the dark overlay and a disabled buy button. Its cost
					// line moves down and reads "Needs ", and the coin slot becomes a tripled icon
					// from shop_item_elements_list at 6 plus the element index, so the label names
					// the missing element.
					obj.transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = true;
					
					obj.transform.Find("button_buy").GetComponent<BoxCollider>().enabled = false;
					obj.transform.Find("button_buy").GetComponent<Button>().enabled = false;
					obj.transform.Find("button_buy").transform.Find("B1").GetComponent<SpriteRenderer>().enabled = false;
					obj.transform.Find("button_buy").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;						
					

					obj.transform.Find("item_cost").transform.localPosition = newVector3(0.19f, -1.69f, -0.33f);
					obj.transform.Find("item_cost2").transform.localPosition = newVector3(0.21f, -1.71f, -0.28f);
					obj.transform.Find("coin").transform.localPosition = newVector3(0.47f, -1.632f, -0.35f);
					obj.transform.Find("coin").transform.localScale = newVector3(0.204f, 0.292f, 0.37f) * 3;

					
					obj.transform.Find("item_cost").GetComponent<TextMesh>().text = "Needs ";
					// With Unity's yellow (1, 0.92, 0.016) and red (1, 0, 0), this averages to
					// about (1, 0.31, 0.005), an orange tint.
					obj.transform.Find("item_cost").GetComponent<TextMesh>().color = (Color.yellow + Color.red * 2) / 3;
					obj.transform.Find("item_cost2").GetComponent<TextMesh>().text = string.Empty;

					obj.transform.Find("coin").GetComponent<SpriteRenderer>().sprite = shop_item_elements_list[6 + premen_element_na_index(pom_stringlist[1][0])];
				}



				// The gold background was already chosen from the status read at the start of this
				// pass, so changing the stored status to "1" here does not affect this draw.
				if (pom_stringlist[7] == "@0") {
					BM_MANAGER.change_bazzar_status(j, "1");
				}               
            }
			
			// i keeps pace with j, so it equals j on the next pass.
			i += 1;

			// Runs once, on the last slot. With an empty list the loop never runs, so neither
			// header moves, the timer is not refreshed and vyska_itemov_shopu stays 0.
			if (j+1 >= potrebne_itemov) {
				GameObject.Find("mission_top").transform.localPosition = newVector3(100, 100, 0);
				
				// The header sits above the grid, e.g. 6 slots give y = 6 * 2.365 - 0.7 = 13.49.
				GameObject.Find("bazzar_top").transform.localPosition = newVector3(-0.38f, potrebne_itemov * (vyska + 0.015f) - 0.7f, 0);
				
				GameEngine.bazzar_top_timer_counting();
				
				// Adds header room, e.g. for 6 slots 2.35 * 1.72 + 6 * 0.0048 ≈ 4.07.
				vyska_itemov_shopu += (vyska * 2 * 0.86f + potrebne_itemov * 0.0048f);
			}
		}
	}
	

	/// <summary>
	/// Static, so it can refresh the header without going through a layout pass. diff is the number
	/// of whole seconds since the date stored under "last_date_when_bazzar_item_was_added",
	/// measured against ALL.DATETIME_NOW.
	/// </summary>
	public static void bazzar_top_timer_counting()
	{
		
		int diff = (int)(ALL.DATETIME_NOW - DateTime.Parse(PlayerPrefs.GetString("last_date_when_bazzar_item_was_added"), System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds;

		if (current_shoplist.Count < Camera.main.GetComponent<BM_MANAGER>().bazzar_max_items) {

			GameObject.Find("bazzar_top").transform.Find("bazzar_timer_counter_text").GetComponent<TextMesh>().text = current_shoplist.Count + " / " + Camera.main.GetComponent<BM_MANAGER>().bazzar_max_items + " Items\n" + "New in";	
			// With period = one_bazzar_item_every_mins * 60, the value is period - diff: once diff
			// reaches the period the result is 0 or negative and the "Reopen" text is shown. Trace
			// with period 1800: diff 0 (a good just came) gives 1800 seconds left; diff 500 gives
			// 1300; diff 1800 gives 0; diff 2300 gives -500. The result goes through the shared
			// scratch ALL.pom_int3.
			ALL.pom_int3 = Camera.main.GetComponent<BM_MANAGER>().one_bazzar_item_every_mins * 60 - diff;
			if (ALL.pom_int3 > 0) {
				GameObject.Find("bazzar_top").transform.Find("bazzar_timer_counter").GetComponent<TextMesh>().text = Camera.main.GetComponent<GameEngine>().time_prepocet(ALL.pom_int3);
			}
			else {
				GameObject.Find("bazzar_top").transform.Find("bazzar_timer_counter_text").GetComponent<TextMesh>().text = current_shoplist.Count + " / " + Camera.main.GetComponent<BM_MANAGER>().bazzar_max_items + " Items\n" + "Reopen For 1 More";		
				GameObject.Find("bazzar_top").transform.Find("bazzar_timer_counter").GetComponent<TextMesh>().text = string.Empty;
			}

		}
		else {
			// At or above bazzar_max_items there is no countdown, only the cap message.
			GameObject.Find("bazzar_top").transform.Find("bazzar_timer_counter_text").GetComponent<TextMesh>().text = "Max " + current_shoplist.Count + " Items Reached";		
			GameObject.Find("bazzar_top").transform.Find("bazzar_timer_counter").GetComponent<TextMesh>().text = string.Empty;
		}
	}

	/// <summary>
	/// Objects below index max are left alone. Objects from max upward are moved to x = 1000 and
	/// have their two scripts disabled, but they stay active and parented, so SpawnShop can
	/// re-enable them later.
	/// </summary>
	public void deactivate_mission_pooled_items(int max)
	{
		for (int j = max; j < pooling_objekty_misii.Count; j++) {	
			
			pooling_objekty_misii[j].transform.localPosition = newVector3(1000, 0, 0);
			pooling_objekty_misii[j].GetComponent<AdventureItemScript>().enabled = false;	
			pooling_objekty_misii[j].GetComponent<itemScript>().enabled = false;	
		}	
	}





	//*******************************************************************************
	//*********************************** MISSIONS **********************************	
	//*******************************************************************************

	public void SpawnShop()
	{		
		GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().refresh_current_world_visual();
		// The mission list must be refreshed before its Count is used below to decide how many
		// pooled objects to keep.
		Camera.main.GetComponent<BM_MANAGER>().CHECK_MISSIONS_SHOP();

		// Keeps exactly as many mission objects as there are missions and parks every marketplace
		// object.
		deactivate_mission_pooled_items(BM_MANAGER.current_missions_list.Count);
		deactivate_bazzar_pooled_items(0);

		vyska_itemov_shopu = 0;

		int i = 0;		

		// tvorba itemov v shope - ak ich je menej ako shopCount		
		for (int j = 0; j < BM_MANAGER.current_missions_list.Count; j++) {					

			if (j < pooling_objekty_misii.Count) {
				obj = pooling_objekty_misii[j];

				// Re-enables the scripts that deactivate_mission_pooled_items turned off on an
				// earlier pass.
				obj.GetComponent<AdventureItemScript>().enabled = true;
				obj.GetComponent<itemScript>().enabled = true;	
								
			} else {				
				obj = Instantiate(shop_item) as GameObject;
				pooling_objekty_misii.Add(obj);
			}

			/// MAIN CONTAINER
			obj.transform.parent = GameObject.Find("shop_items").transform;
			
			
			// This writes the shared field vyska, which the header code below also reads.
			// SpawnBazzar uses its own local of the same name.
			vyska = 2.03f;
			
			
			// A single column, e.g. i = 0 gives y = -1.015, i = 1 gives 1.035 and i = 2 gives
			// 3.085.
			obj.transform.localPosition = newVector3(0, i*(vyska + 0.02f) - 0.5f * vyska , 0);
			vyska_itemov_shopu += (vyska + 0.01f);
			obj.transform.eulerAngles = newVector3(45, 0, 0);
            

			//								    //
			// VYPLNAM ITEMY S JEDNOU PREMENNOU // 
			//								    //
			pom_stringlist = new List<string>(BM_MANAGER.current_missions_list[j].Split(new char[]{','}));
			// Fields used: 0 name, 1 element characters, 2 minutes needed, 3 reward token, 5
			// minutes to expire, 6 expiration text, 7 status token. The title adds the needed
			// time, e.g. "30" becomes time_prepocet(1800).
			obj.name = pom_stringlist[0];

			/// MISSION TEXT- NADPIS
			obj.transform.Find("item_name").GetComponent<TextMesh>().text = pom_stringlist[0] + " ~ " + time_prepocet(float.Parse(pom_stringlist[2])*60);

			
			
			/// ELEMENT ICONS
			pom_stringlist2 = new List<string>();			
			// All four element slots are cleared first, because a pooled object keeps icons from a
			// previous mission. A mission with fewer distinct elements leaves the remaining slots
			// blank.
			for (int k = 0; k < 4; k++) {
				obj.transform.Find("elementy_" + k).GetComponent<SpriteRenderer>().sprite = null;
				obj.transform.Find("elementy_" + k).GetComponent<SpriteRenderer>().enabled = true;
				obj.transform.Find("elementy_" + k + "_txt").GetComponent<TextMesh>().text = string.Empty;
			}
			
			int pocet_elementov = 0;
			int pocet;

			for (int k = 0; k < 6; k++) {
				// The occurrences of each of the six characters are counted as Split parts minus
				// one, e.g. a string holding the character twice splits into three parts, giving
				// 2.
				pocet = pom_stringlist[1].Split(elementy_znaky[k]).Length - 1;
				if (pocet > 0) {
					
					// Found elements fill slots in elementy_znaky order with no gaps, because
					// pocet_elementov only advances when a count is positive.
					obj.transform.Find("elementy_" + pocet_elementov).GetComponent<SpriteRenderer>().sprite = shop_item_elements_list[k];
					obj.transform.Find("elementy_" + pocet_elementov + "_txt").GetComponent<TextMesh>().color = ALL.element_text_colors[k];
					obj.transform.Find("elementy_" + pocet_elementov + "_txt").GetComponent<TextMesh>().text = string.Empty + pocet;
					
					if (pocet_elementov == 0) {
						// The background follows the first element found. If none is found, the
						// old sprite stays.
						obj.transform.Find("bg").GetComponent<SpriteRenderer>().sprite = shop_item_bg_list[k];
					}

					pocet_elementov += 1;
				}
				
			}

			
			/// ITEM ICON REWARD

			obj.transform.Find("item").transform.localScale = ALL.newVector3(0.649f, 0.929f, 1.187f);
			// The icon transform and reward text are reset each pass, because the diamonds and
			// upgrade branches below change them.
			obj.transform.Find("item").transform.localPosition = ALL.newVector3(2.49f, 0.03f, -0.35f);
			obj.transform.Find("item_earn").GetComponent<TextMesh>().text = string.Empty;

			// The Contains checks run in order and the first match wins. For money, the text after
			// 'y' is shown, e.g. "money150" shows "150". 100 and 150 pick icon 2, 200 and 250 pick
			// icon 1, and 300, 500 or any other amount pick icon 0.
			if (pom_stringlist[3].Contains("money")) {
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = pom_stringlist[3].Split('y')[1];
				pom_cislo = 0;
				switch (pom_stringlist[3]) {
					case "money100": pom_cislo = 2; break;
					case "money150": pom_cislo = 2; break;
					case "money200": pom_cislo = 1; break;
					case "money250": pom_cislo = 1; break;
					case "money300": pom_cislo = 0; break;
					case "money500": pom_cislo = 0; break;
				}
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = shop_item_reward_icon[pom_cislo];
			}
			else if (pom_stringlist[3].Contains("diamonds")) {
				// Diamonds show only a lowered icon, with no reward text.
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = shop_item_reward_icon[5];	
				obj.transform.Find("item").transform.localPosition = ALL.newVector3(2.49f, -0.33f, -0.35f);
			}
			else if (pom_stringlist[3].Contains("upgrade_common")) {
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = upgrade_icon_list[1];
				// The three upgrade tiers share one enlarged scale and differ only in icon index
				// and label.
				obj.transform.Find("item").transform.localScale = ALL.newVector3(0.649f, 0.929f, 1.187f) * 1.85f;
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = "+1 Low Upgrade";
			}
			else if (pom_stringlist[3].Contains("upgrade_medium")) {
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = upgrade_icon_list[2];
				obj.transform.Find("item").transform.localScale = ALL.newVector3(0.649f, 0.929f, 1.187f) * 1.85f;
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = "+1 Medium Upgrade";
			}
			else if (pom_stringlist[3].Contains("upgrade_high")) {
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = upgrade_icon_list[3];
				obj.transform.Find("item").transform.localScale = ALL.newVector3(0.649f, 0.929f, 1.187f) * 1.85f;
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = "+1 High Upgrade";
			}
			else if (pom_stringlist[3].Contains("spins")) {
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = shop_item_reward_icon[3];
				// Splitting on 's' takes the third part, e.g. "spins5" splits into "", "pin", "5"
				// and shows "+5 Spins".
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = "+" + pom_stringlist[3].Split('s')[2] + " Spins";
			}
			else if (pom_stringlist[3].Contains("maxspin")) {
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = shop_item_reward_icon[6];
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = "+5 Max Spins";
			}
			else if (pom_stringlist[3].Contains("attack")) {
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = shop_item_reward_icon[10];
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = "Attack";
			}
			else if (pom_stringlist[3].Contains("defense")) {
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = shop_item_reward_icon[11];
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = "Shield";
			}
			else if (pom_stringlist[3].Contains("steal")) {
				obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite = shop_item_reward_icon[4];
				obj.transform.Find("item_earn").GetComponent<TextMesh>().text = "Copy Build Pattern";
			}

			
			obj.transform.Find("item_expiration_time").GetComponent<TextMesh>().text = pom_stringlist[6];			

			/// setovanie pozicie a fontu text itemu ak sa nejedna o prepocet 
			obj.transform.Find("item_name").transform.localPosition = ALL.newVector3(-2.89f, 0.35f, -0.32f);	
			// The progress-text position, colour and size are reset here each pass.
			obj.transform.Find("item_odpocet_plnenia").transform.localPosition = ALL.newVector3(-0.1f, -0.43f, -0.35f);			
			obj.transform.Find("item_odpocet_plnenia").GetComponent<TextMesh>().color = Color.black;
			obj.transform.Find("item_odpocet_plnenia").GetComponent<TextMesh>().fontSize = 180;						
			
			// Both overlays and the countdown flags are cleared first, so only the status token
			// below decides what shows.
			obj.transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = false;
			obj.transform.Find("bg_gold").GetComponent<SpriteRenderer>().enabled = false;

			obj.GetComponent<AdventureItemScript>().odpocet_plnenia = false;
			obj.GetComponent<AdventureItemScript>().odpocet_plnenia_date = string.Empty;

			// "@0" adds the gold background, while "@2" and "@3" add the dark overlay and turn on
			// odpocet_plnenia.
			if (pom_stringlist[7] == "@0") {
				obj.transform.Find("bg_gold").GetComponent<SpriteRenderer>().enabled = true;	
			}
			else if (pom_stringlist[7] == "@1") {
				
			}
			else if (pom_stringlist[7] == "@2") {
				obj.transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = true;
				obj.GetComponent<AdventureItemScript>().odpocet_plnenia = true;		
			}
			else if (pom_stringlist[7] == "@3") {
				obj.transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = true;				
				obj.GetComponent<AdventureItemScript>().odpocet_plnenia = true;
			}
			

			
			obj.GetComponent<AdventureItemScript>().mission_index = j;
			// Minutes are converted to seconds before _Start. Field 2 goes through int.Parse here,
			// so it must be a whole number even though the title parsed it as a float.
			obj.GetComponent<AdventureItemScript>().total_time_to_expire = int.Parse(pom_stringlist[5])*60;
			obj.GetComponent<AdventureItemScript>().total_time_needed = int.Parse(pom_stringlist[2])*60;
			obj.GetComponent<AdventureItemScript>()._Start();
			obj.GetComponent<AdventureItemScript>().obnovovacia_frekvencia_sekund = 1;					
							
			// Only "@0" missions are set to "1", after they have been drawn with the gold
			// background.
			if (pom_stringlist[7] == "@0") {
				 BM_MANAGER.change_mission_status(j, "1");
			}            					
			
			// The speed-up button is hidden and made unclickable on every pass, with its scale at
			// zero, state 0, collider off and price cleared.
			obj.transform.Find("button_speed_up").transform.localScale = Vector3.zero;
			obj.transform.Find("button_speed_up").GetComponent<scale_by_state>().state = 0;
			obj.transform.Find("button_speed_up").GetComponent<BoxCollider>().enabled = false;
			obj.transform.Find("button_speed_up").transform.Find("dia_cena").GetComponent<TextMesh>().text = string.Empty;
            
			
			i += 1;

			// Runs once, on the last mission. An empty list skips the loop, so neither header
			// moves and mission_top_timer_counting is not called.
			if (j+1 >= BM_MANAGER.current_missions_list.Count) {				
								
				GameObject.Find("bazzar_top").transform.localPosition = newVector3(100, 100, 0);				
				
				// e.g. 3 missions give y = 3 * 2.045 + 0.7 = 6.835.
				GameObject.Find("mission_top").transform.localPosition = newVector3(-0.38f, BM_MANAGER.current_missions_list.Count * (vyska + 0.015f) + 0.7f, 0);
				
				GameEngine.mission_top_timer_counting();
				
				// e.g. 3 missions add 2.03 * 1.72 + 2 + 3 * 0.0048 ≈ 5.51.
				vyska_itemov_shopu += (vyska * 2 * 0.86f + 2 + BM_MANAGER.current_missions_list.Count * 0.0048f);
			}
		}
	}


}
