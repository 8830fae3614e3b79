/*
 * Shows, places and skins the seven "button_world_choose_" buttons around the planet for a chosen
 * action, and also drives floating text effects and shop markers. zapni_tlacitka_okolo_planety
 * decides which buttons to enable for a criterion, then calls one placement method. The in and out
 * placement methods record the ring in posledne_umiestnenie_chooseov and reset sprites from
 * last_selected_vyhra, and vypni_tlacitka_okolo_planety switches all seven off. The FX_TEXT family
 * instantiates clickFX into the shared cfx field, and click(Vector3) then moves whatever cfx holds
 * at that moment. The remaining methods start the queued world event, light shop markers, format
 * durations and park pooled bazaar items.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameEngine : MonoBehaviour
{
	/// <summary>
	/// Stores the criterion in last_used_kriterium, then enables a subset of buttons and moves them
	/// to one ring. Buttons that fail a test are left as they were, so any state they had before
	/// stays. A criterion matching no branch only gets stored.
	/// </summary>
	public void zapni_tlacitka_okolo_planety(string kriterium)
	{
		last_used_kriterium = kriterium;
		if (kriterium == "shields")
		{
			print("zobrazujem tlacitka pre kliknutie okolo planety podla stitov");
			for (int i = 1; i <= 6; i++)
			{
				// PlayerPrefs.GetInt returns 0 for a missing key, so a slot with no stored shield
				// value counts as below 3 and gets a button.
				if (PlayerPrefs.GetInt("player_shields_" + i) < 3)
				{
					// The enable sequence repeated in every branch sets the scale state to 1 and
					// turns on both sprites. B2 starts fully transparent, and the collider is
					// switched on so the button can be clicked.
					GameObject.Find("button_world_choose_" + i).GetComponent<scale_by_state>().state = 1;
					GameObject.Find("button_world_choose_" + i).transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("button_world_choose_" + i).transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
					Color white = Color.white;
					white.a = 0f;
					GameObject.Find("button_world_choose_" + i).transform.Find("B2").GetComponent<SpriteRenderer>().color = white;
					GameObject.Find("button_world_choose_" + i).GetComponent<Pulzovanie3>().enabled = true;
					GameObject.Find("button_world_choose_" + i).GetComponent<SphereCollider>().enabled = true;
				}
			}
			umiestni_tlacitka_okolo_planety_out();
		}
		else if (kriterium == "attack" || kriterium == "steal")
		{
			print("zobrazujem tlacitka pre zautocenie na AI");
			for (int j = 1; j <= 6; j++)
			{
				GameObject.Find("button_world_choose_" + j).GetComponent<scale_by_state>().state = 1;
				GameObject.Find("button_world_choose_" + j).transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("button_world_choose_" + j).transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
				Color white = Color.white;
				white.a = 0f;
				GameObject.Find("button_world_choose_" + j).transform.Find("B2").GetComponent<SpriteRenderer>().color = white;
				GameObject.Find("button_world_choose_" + j).GetComponent<Pulzovanie3>().enabled = true;
				GameObject.Find("button_world_choose_" + j).GetComponent<SphereCollider>().enabled = true;
			}
			umiestni_tlacitka_pre_utok();
		}
		else if (kriterium.Contains("pokladanie bazzar itemu"))
		{
			// Buttons 1 to 6 stand for slots 0 to 5, and button 7 is the middle one. The criterion
			// is comma separated, and fields 0, 2 and 3 are read, so it needs at least four
			// fields.
			for (int k = 1; k <= 7; k++)
			{
				pom_string2 = PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (k - 1));
				print(pom_string2 + "|" + kriterium.Split(',')[3] + " " + k);
				// Field 3 picks the ring. "mid" enables only button 7. "in" enables buttons 1 to 6
				// unless field 0 contains "Asteroid", so such an item enables nothing on the inner
				// ring. "out" enables button k only when BM_MANAGER matches slot k-1 against the
				// element string in field 2.
				if ((kriterium.Split(',')[3].Contains("mid") && k == 7) || (kriterium.Split(',')[3].Contains("in") && k != 7 && !kriterium.Split(',')[0].Contains("Asteroid")) || (kriterium.Split(',')[3].Contains("out") && k != 7 && BM_MANAGER.porovnaj_ma_hracov_world_in_aspom_jeden_z_elementov(k - 1, kriterium.Split(',')[2])))
				{
					print(k + "   abc");
					GameObject.Find("button_world_choose_" + k).GetComponent<scale_by_state>().state = 1;
					GameObject.Find("button_world_choose_" + k).transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("button_world_choose_" + k).transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
					Color white = Color.white;
					white.a = 0f;
					GameObject.Find("button_world_choose_" + k).transform.Find("B2").GetComponent<SpriteRenderer>().color = white;
					GameObject.Find("button_world_choose_" + k).GetComponent<Pulzovanie3>().enabled = true;
					GameObject.Find("button_world_choose_" + k).GetComponent<SphereCollider>().enabled = true;
					// This stores the button's depth in the shared z field before the button is
					// moved.
					z = GameObject.Find("button_world_choose_" + k).transform.position.z;
					// The placement call after the loop overwrites these positions for the ring it
					// handles. Inner and outer rings reset buttons 1 to 6, and mid resets button
					// 7.
					if (k != 7)
					{
						GameObject.Find("button_world_choose_" + k).transform.position = GameObject.Find("WORLD").transform.Find("bg_" + k).transform.Find("bg_" + (k + 6))
							.transform.position;
					}
					else
					{
						GameObject.Find("button_world_choose_" + k).transform.position = GameObject.Find("WORLD").transform.position;
					}
				}
			}
			// "in" is tested before "out", so a field containing both lands on the inner ring, and
			// anything else falls through to the middle.
			if (kriterium.Split(',')[3].Contains("in"))
			{
				umiestni_tlacitka_okolo_planety_in();
			}
			else if (kriterium.Split(',')[3].Contains("out"))
			{
				umiestni_tlacitka_okolo_planety_out();
			}
			else
			{
				umiestni_tlacitka_okolo_planety_mid();
			}
		}
		else if (kriterium == "in move")
		{
			for (int l = 1; l <= 6; l++)
			{
				// index_of_last_clicked_worldpart is a 0-based slot, so adding 1 gives its button.
				// For example, a clicked slot 2 skips button 3, and the five others are enabled.
				if (l != Button.index_of_last_clicked_worldpart + 1)
				{
					GameObject.Find("button_world_choose_" + l).GetComponent<scale_by_state>().state = 1;
					GameObject.Find("button_world_choose_" + l).transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("button_world_choose_" + l).transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
					Color white = Color.white;
					white.a = 0f;
					GameObject.Find("button_world_choose_" + l).transform.Find("B2").GetComponent<SpriteRenderer>().color = white;
					GameObject.Find("button_world_choose_" + l).GetComponent<Pulzovanie3>().enabled = true;
					GameObject.Find("button_world_choose_" + l).GetComponent<SphereCollider>().enabled = true;
				}
			}
			umiestni_tlacitka_okolo_planety_in();
		}
		else if (kriterium == "out move")
		{
			for (int m = 1; m <= 6; m++)
			{
				// Button m stands for outer slot m+5 here. A clicked index of 8 skips m = 3,
				// because 3 + 6 = 8 + 1.
				if (m + 6 == Button.index_of_last_clicked_worldpart + 1)
				{
					continue;
				}
				// A button is enabled if the clicked slot is empty. It is also enabled if the
				// clicked slot's second field shares an element with inner slot m-1, and at the
				// same time outer slot m+5 is either empty or shares an element with the slot six
				// below the clicked one.
				if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + Button.index_of_last_clicked_worldpart) == string.Empty || (BM_MANAGER.obsahuju_dva_retazce_aspom_jeden_spolocny_element(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + Button.index_of_last_clicked_worldpart).Split(',')[1], PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (m - 1)).Split(',')[1]) && (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (m + 6 - 1)) == string.Empty || BM_MANAGER.obsahuju_dva_retazce_aspom_jeden_spolocny_element(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (Button.index_of_last_clicked_worldpart - 6)).Split(',')[1], PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + (m - 1 + 6)).Split(',')[1]))))
				{
					GameObject.Find("button_world_choose_" + m).GetComponent<scale_by_state>().state = 1;
					GameObject.Find("button_world_choose_" + m).transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("button_world_choose_" + m).transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
					Color white = Color.white;
					white.a = 0f;
					GameObject.Find("button_world_choose_" + m).transform.Find("B2").GetComponent<SpriteRenderer>().color = white;
					GameObject.Find("button_world_choose_" + m).GetComponent<Pulzovanie3>().enabled = true;
					GameObject.Find("button_world_choose_" + m).GetComponent<SphereCollider>().enabled = true;
				}
			}
			umiestni_tlacitka_okolo_planety_out();
		}
	}

	/// <summary>
	/// The sprite renderers are left on, and only the scale state, pulsing and clicks are switched
	/// off. All seven buttons must be active objects, since GameObject.Find returns only active
	/// objects and a null here would throw.
	/// </summary>
	public static void vypni_tlacitka_okolo_planety()
	{
		for (int i = 1; i <= 7; i++)
		{
			GameObject.Find("button_world_choose_" + i).GetComponent<scale_by_state>().state = 0;
			GameObject.Find("button_world_choose_" + i).GetComponent<Pulzovanie3>().enabled = false;
			GameObject.Find("button_world_choose_" + i).GetComponent<SphereCollider>().enabled = false;
		}
	}

	/// <summary>
	/// Buttons 1 to 6 take the x and y of bg_1_placement to bg_6_placement, with z fixed at -70.
	/// </summary>
	public static void umiestni_tlacitka_okolo_planety_in()
	{
		posledne_umiestnenie_chooseov = "in";
		for (int i = 1; i <= 6; i++)
		{
			GameObject.Find("button_world_choose_" + i).transform.position = ALL.newVector3(GameObject.Find("bg_" + i + "_placement").transform.position.x, GameObject.Find("bg_" + i + "_placement").transform.position.y, -70f);
		}
		tlacitka_okolo_planety_nastavenie_spritov();
	}

	public static void umiestni_tlacitka_okolo_planety_out()
	{
		posledne_umiestnenie_chooseov = "out";
		// Placement objects 7 to 12 map onto buttons 1 to 6. For example, i = 9 puts button 3 at
		// bg_9_placement.
		for (int i = 7; i <= 12; i++)
		{
			GameObject.Find("button_world_choose_" + (i - 6)).transform.position = ALL.newVector3(GameObject.Find("bg_" + i + "_placement").transform.position.x, GameObject.Find("bg_" + i + "_placement").transform.position.y, -70f);
		}
		tlacitka_okolo_planety_nastavenie_spritov();
	}

	/// <summary>
	/// Only button 7 is moved, to bg_13_placement, and its sprites are not reset here, unlike the
	/// other two rings.
	/// </summary>
	public static void umiestni_tlacitka_okolo_planety_mid()
	{
		print("umiestni_tlacitka_okolo_planety_mid");
		posledne_umiestnenie_chooseov = "mid";
		GameObject.Find("button_world_choose_" + 7).transform.position = ALL.newVector3(GameObject.Find("bg_" + 13 + "_placement").transform.position.x, GameObject.Find("bg_" + 13 + "_placement").transform.position.y, -70f);
	}

	/// <summary>
	/// Each of buttons 1 to 6 gets the _0 sprite on B1 and the _1 sprite on B2. Any value other
	/// than the three named ones picks the default pair.
	/// </summary>
	public static void tlacitka_okolo_planety_nastavenie_spritov()
	{
		for (int i = 1; i <= 6; i++)
		{
			if (last_selected_vyhra == "attack")
			{
				GameObject.Find("button_world_choose_" + i).transform.Find("B1").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_choose_attack_0;
				GameObject.Find("button_world_choose_" + i).transform.Find("B2").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_choose_attack_1;
			}
			else if (last_selected_vyhra == "defense")
			{
				GameObject.Find("button_world_choose_" + i).transform.Find("B1").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_choose_defense_0;
				GameObject.Find("button_world_choose_" + i).transform.Find("B2").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_choose_defense_1;
			}
			else if (last_selected_vyhra == "steal")
			{
				GameObject.Find("button_world_choose_" + i).transform.Find("B1").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_choose_steal_0;
				GameObject.Find("button_world_choose_" + i).transform.Find("B2").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_choose_steal_1;
			}
			else
			{
				GameObject.Find("button_world_choose_" + i).transform.Find("B1").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_choose_default_0;
				GameObject.Find("button_world_choose_" + i).transform.Find("B2").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_choose_default_1;
			}
		}
	}

	public void delayed_event_start()
	{
		print("prebiehajuci_event [" + prebiehajuci_event + "]");
		// The event index is the text after the first 't'. For example, "event2".Split('t') gives
		// "even" and "2", which picks WORLD_eventy[2], so the name must keep that exact form.
		GameObject event_objekt = (GameObject)Instantiate(WORLD_eventy[int.Parse(prebiehajuci_event.Split('t')[1])], ALL.newVector3(0f, 0f, 0f), default(Quaternion));
		// After parenting, a local z of 200 keeps the event object a fixed distance in front of
		// the main camera as the camera moves.
		event_objekt.transform.parent = Camera.main.transform;
		event_objekt.transform.localPosition = ALL.newVector3(0f, 0f, 200f);
		if (prebiehajuci_event == "event0")
		{
			create_microEVENT("oblaky24_harder");
			FX_lightning_obj_ref.GetComponent<ParticleSystem>().enableEmission = true;
		}
		if (prebiehajuci_event == "event2")
		{
			create_microEVENT("nature_all");
		}
		// The antiworld collider is switched on, and the started flag is set only after the event
		// object and its micro events exist.
		GameObject.Find("antiworld_collision").GetComponent<BoxCollider>().enabled = true;
		prebiehajuci_event_started = true;
	}

	public void delayed_button_koleso_UP()
	{
		GameObject.Find("button_koleso_BFB").GetComponent<goTo2>().state = 0;
	}

	public void delayed_defense_show()
	{
		GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_player_shields();
	}

	/// <summary>
	/// Under 60 seconds the raw value is shown, so 12.5 gives "12.5 Sec.". Values from 60 up to
	/// 3600 round up to whole minutes, so 61 gives "2 Min.". At 3600 and above the value rounds up
	/// to whole hours, so "1 Hr." appears only at exactly 3600, and 3601 already gives "2 Hrs.".
	/// </summary>
	public string time_prepocet(float _time)
	{
		if (_time >= 60f)
		{
			if (_time >= 3600f)
			{
				if (Mathf.Ceil(_time / 3600f) == 1f)
				{
					return Mathf.Ceil(_time / 3600f) + " Hr.";
				}
				return Mathf.Ceil(_time / 3600f) + " Hrs.";
			}
			return Mathf.Ceil(_time / 60f) + " Min.";
		}
		return _time + " Sec.";
	}

	public void skontroluj_ci_je_nieco_nove_v_shopoch()
	{
		// A mission or a bazaar good that has come in (for the next opening of its shop) lights the shop's marker.
		BM_MANAGER.NEW_ITEM_IN_LEFT_SHOP |= ALL.BM_MANAGER_LINK.nova_misia_prisla();
		// Both flags are OR-ed, so this method can set them but never clears them.
		BM_MANAGER.NEW_ITEM_IN_RIGHT_SHOP |= ALL.BM_MANAGER_LINK.novy_bazzar_item_prisiel();
		// The middle shop flag is only read here, and it drives blinking on the wheel button
		// rather than a B3 marker.
		if (BM_MANAGER.NEW_ITEM_IN_MIDDLE_SHOP)
		{
			GameObject.Find("button_koleso").GetComponent<Button>().set_blikanie(true);
		}
		else
		{
			GameObject.Find("button_koleso").GetComponent<Button>().set_blikanie(false);
		}
		// Each shop's B3 marker has its renderer, pulsing and goTo2 switched together, with goTo2
		// state 1 when the shop has something new and 0 when it does not.
		if (BM_MANAGER.NEW_ITEM_IN_LEFT_SHOP)
		{
			GameObject.Find("button_shop_lavy").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("button_shop_lavy").transform.Find("B3").GetComponent<Pulzovanie3>().enabled = true;
			GameObject.Find("button_shop_lavy").transform.Find("B3").GetComponent<goTo2>().enabled = true;
			GameObject.Find("button_shop_lavy").transform.Find("B3").GetComponent<goTo2>().state = 1;
		}
		else
		{
			GameObject.Find("button_shop_lavy").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("button_shop_lavy").transform.Find("B3").GetComponent<Pulzovanie3>().enabled = false;
			GameObject.Find("button_shop_lavy").transform.Find("B3").GetComponent<goTo2>().enabled = false;
			GameObject.Find("button_shop_lavy").transform.Find("B3").GetComponent<goTo2>().state = 0;
		}
		if (BM_MANAGER.NEW_ITEM_IN_RIGHT_SHOP)
		{
			GameObject.Find("button_shop").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("button_shop").transform.Find("B3").GetComponent<Pulzovanie3>().enabled = true;
			GameObject.Find("button_shop").transform.Find("B3").GetComponent<goTo2>().enabled = true;
			GameObject.Find("button_shop").transform.Find("B3").GetComponent<goTo2>().state = 1;
		}
		else
		{
			GameObject.Find("button_shop").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("button_shop").transform.Find("B3").GetComponent<Pulzovanie3>().enabled = false;
			GameObject.Find("button_shop").transform.Find("B3").GetComponent<goTo2>().enabled = false;
			GameObject.Find("button_shop").transform.Find("B3").GetComponent<goTo2>().state = 0;
		}
	}

	public void click(Vector3 pos)
	{
		click();
		// cfx must already hold a text object. The offset of -0.21 on z puts it just in front of
		// the click point.
		cfx.transform.position = pos + newVector3(0f, 0f, -0.21f);
		if (special_slow_number)
		{
			// Each call divides the current speed again, so two calls on the same cfx leave one
			// ninth of the speed.
			cfx.GetComponent<UpAndFade>().move_up /= 3f;
		}
	}

	public void click()
	{
	}

	public void FX_TEXT(string txt)
	{
		cfx = Instantiate(clickFX);
		cfx.transform.position = GameObject.Find("button_ball").transform.position + newVector3(0f, 0f, -0.3f);
		cfx.GetComponent<TextMesh>().text = txt;
		// Scaling multiplies the prefab's own scale instead of setting it.
		cfx.transform.localScale *= 0.23f;
	}

	public void FX_TEXT_madball(Vector3 pos)
	{
		cfx = Instantiate(clickFX);
		cfx.transform.position = pos + newVector3(0f, 0f, -0.3f);
		// Random.Range with int bounds excludes the maximum, so 0 to 4 covers exactly the five
		// cases.
		switch (Random.Range(0, 5))
		{
		case 0:
			cfx.GetComponent<TextMesh>().text = "Argh!";
			break;
		case 1:
			cfx.GetComponent<TextMesh>().text = "Wrrr!";
			break;
		case 2:
			cfx.GetComponent<TextMesh>().text = "Gahr!";
			break;
		case 3:
			cfx.GetComponent<TextMesh>().text = "Ssssss!";
			break;
		case 4:
			cfx.GetComponent<TextMesh>().text = "No!";
			break;
		}
		// (black + red) / 2 gives RGB (0.5, 0, 0) with alpha (1 + 1) / 2 = 1, an opaque dark red.
		cfx.GetComponent<TextMesh>().color = (Color.black + Color.red) / 2f;
		cfx.transform.localScale *= 0.3f;
	}

	public void FX_TEXT_tentacle(Vector3 pos)
	{
		cfx = Instantiate(clickFX);
		cfx.transform.position = pos + newVector3(0f, 0f, -0.3f);
		switch (Random.Range(0, 5))
		{
		case 0:
			cfx.GetComponent<TextMesh>().text = "Blurp!";
			break;
		case 1:
			cfx.GetComponent<TextMesh>().text = "Whisss!";
			break;
		case 2:
			cfx.GetComponent<TextMesh>().text = "Flop!";
			break;
		case 3:
			cfx.GetComponent<TextMesh>().text = "Bzzzz!";
			break;
		case 4:
			cfx.GetComponent<TextMesh>().text = "Chsss!";
			break;
		}
		// The same averaging gives an opaque dark green, (0, 0.5, 0, 1).
		cfx.GetComponent<TextMesh>().color = (Color.black + Color.green) / 2f;
		cfx.transform.localScale *= 0.3f;
	}

	public void FX_TEXT_ADV(string txt)
	{
		// The flag is true only while the prefab is instantiated and set up here. It is lowered
		// again before the method returns.
		ignore_UpAndFade_pocet = true;
		cfx = Instantiate(clickFX);
		cfx.transform.position = Camera.main.transform.position + newVector3(0f, 3.5f, 24.3f);
		cfx.GetComponent<TextMesh>().text = txt;
		cfx.GetComponent<UpAndFade>().move_up = 0.0032f;
		cfx.GetComponent<UpAndFade>().alpha_multiply = 0.7f;
		cfx.transform.localScale *= 0.5f;
		cfx.GetComponent<TextMesh>().color = c_gold;
		// Setting the parent keeps the world position, so the text stays at its spot in front of
		// the camera and then follows it.
		cfx.transform.parent = Camera.main.transform;
		ignore_UpAndFade_pocet = false;
	}

	public void FX_TEXT_ADV_MEDZI(string txt, Vector3 vec)
	{
		ignore_UpAndFade_pocet = true;
		cfx = Instantiate(clickFX);
		cfx.transform.position = vec + newVector3(0f, 0f, -24f);
		cfx.GetComponent<TextMesh>().text = txt;
		cfx.GetComponent<UpAndFade>().move_up = 0.0028f;
		cfx.GetComponent<UpAndFade>().alpha_multiply = 0.2f;
		cfx.transform.localScale *= 0.5f;
		cfx.GetComponent<TextMesh>().color = (c_gold + Color.red) / 2f;
		ignore_UpAndFade_pocet = false;
	}

	public void FX_TEXT_ADV_VPREDU(string txt, Vector3 vec)
	{
		ignore_UpAndFade_pocet = true;
		cfx = Instantiate(clickFX);
		// Adding -64 - vec.z cancels the input depth, so the text always sits at world z -64. For
		// example, vec (2, 3, 10) gives (2, 3, -64).
		cfx.transform.position = vec + newVector3(0f, 0f, -64f - vec.z);
		cfx.transform.parent = ALL.WORLD_LINK;
		cfx.GetComponent<TextMesh>().text = txt;
		cfx.GetComponent<UpAndFade>().move_up = 0.0028f;
		cfx.GetComponent<UpAndFade>().alpha_multiply = 0.7f;
		cfx.transform.localScale *= 0.5f;
		cfx.GetComponent<TextMesh>().color = Color.yellow;
		ignore_UpAndFade_pocet = false;
	}

	public void SHOW_TEXT(Vector3 pos, bool madball, float hodnota)
	{
		cfx = Instantiate(clickFX);
		cfx.transform.position = pos + newVector3(0f, 0f, -80f);
		// The scale is set outright to 0.02 here, unlike the other effects, which multiply the
		// prefab's scale.
		cfx.transform.localScale = Vector3.one * 0.02f;
		// The value is shown with a plus sign, so 5 gives "+5" and 2.5 gives "+2.5".
		cfx.GetComponent<TextMesh>().text = "+" + hodnota;
	}

	public void actualize_shoplist_RIGHT_BAZZAR()
	{
		current_shoplist = new List<string>();
		// current_shoplist ends up referring to the same list object as
		// BM_MANAGER.current_bazzar_itemlist, so any later change to either list shows in both.
		current_shoplist = BM_MANAGER.current_bazzar_itemlist;
	}

	public void deactivate_bazzar_pooled_items(int max)
	{
		// Items from index max onward are parked at local x 1000 and their timer check is stopped,
		// while items below max are not touched. A max at or above Count does nothing, and max
		// must not be negative.
		for (int i = max; i < pooling_objekty_bazzaru.Count; i++)
		{
			pooling_objekty_bazzaru[i].transform.localPosition = newVector3(1000f, 0f, 0f);
			pooling_objekty_bazzaru[i].GetComponent<BazzarItem_TimeCheck>().enabled = false;
		}
	}
}
