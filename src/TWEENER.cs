/*
 * Flies a reward sprite from where it spawns to a HUD or slot target, then credits the reward and
 * removes itself. Start picks the target from whichever reward fields are set, and SetCoinGoal
 * builds a two-point path plus a random initial drift. FixedUpdate then eases the sprite toward
 * the target's live position each physics tick. On arrival it adds score, diamonds, spins,
 * elements or upgrades, can whiten the target, and destroys the object.
 */
using UnityEngine;

public class TWEENER : MonoBehaviour
{
    public float speed=15;
    public bool active = true;
    public int state;
    public Vector3 [] list_of_pos;
    public bool destroy_on_finish = true;
    bool max_speed_was_reached;

    public Vector3 hybnost = Vector3.zero;
    public int money_increase;
    public int dia_increase;
    public int spins_increase;
    public int spins_max_increase;
    public bool money_dorovnanie_na_sto;

    Vector3 old_pos;
    float step_size = 0.1f;
    GameObject target;
    public int element_increase_one_index = -1;
    public int upgrade_increase_one_index = -1;
    bool max_alpha_this_target;
    public bool ignore_hybnost;

    public float multiply_hybnost = 1;

	void Start ()
	{
		state = 1;

		speed*=Random.Range(50f,150f)/100;

		// Parented to the main camera so the sprite rides along with camera motion, while the path
		// and distance checks still use world positions.
		transform.parent = Camera.main.transform;
      
        // The reward checks run in order, so when several fields are nonzero the last matching one
        // sets the target.
        if (money_increase != 0)
        {
            target = GameObject.Find("minca_symbol");
        }

        if (dia_increase != 0)
        {
			transform.localScale *= 1.15f;
            target = GameObject.Find("dia_symbol");
        }

        if (spins_increase != 0)
        {
            target = GameObject.Find("spins_current");
        }

        if (spins_max_increase != 0)
        {
            target = GameObject.Find("spins_maximum");
        }

        // The whole CRAFTED_ELEMENTS container is the fallback target; when its goTo2 state is 1,
        // the first visible slot among elementy_1 to elementy_6 whose half-full sprite maps to
        // this sprite's full sprite becomes the target instead.
        if(element_increase_one_index!=-1)
        {
            target = GameObject.Find("CRAFTED_ELEMENTS");

            if (GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state == 1)
            {
                for(int i=1;i<7;i++)
                {
                    if (GameObject.Find("CRAFTED_ELEMENTS").transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().enabled)
                    {
                        if (GameEngine.get_full_element_sprite_of_this_half_full(GameObject.Find("CRAFTED_ELEMENTS").transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite) == GetComponent<SpriteRenderer>().sprite)
                        {
                            target = GameObject.Find("CRAFTED_ELEMENTS").transform.Find("elementy_" + i).gameObject;
                            break;
                        }
                    }
                }
            }
        }

        if (upgrade_increase_one_index != -1)
        {
            target = GameObject.Find("STORED_UPGRADES");

            // Same slot search as for elements, over upgrade_1 to upgrade_3, but it needs an exact
            // sprite match.
            if (GameObject.Find("STORED_UPGRADES").GetComponent<goTo2>().state == 1)
            {
                for(int i=1;i<=3;i++)
                {
                    if (GameObject.Find("STORED_UPGRADES").transform.Find("upgrade_" + i).GetComponent<SpriteRenderer>().enabled)
                    {
                        if(GameObject.Find("STORED_UPGRADES").transform.Find("upgrade_" + i).GetComponent<SpriteRenderer>().sprite== GetComponent<SpriteRenderer>().sprite)
                        {
                            target = GameObject.Find("STORED_UPGRADES").transform.Find("upgrade_" + i).gameObject;
                            break;
                        }
                    }
                }
            }
        }

        // target must be non-null here: when no reward field chooses one, set_target_upgrade has
        // to run before Start.
        SetCoinGoal(transform.position, target.transform.position);
	}

    /// <summary>
    /// Sets the target directly and turns off the random drift, so the sprite heads straight for
    /// obj; the flag also makes the finish step whiten the target.
    /// </summary>
    public void set_target_upgrade(GameObject obj,bool _max_alpha_this_target)
    {
        target = obj;
        max_alpha_this_target = _max_alpha_this_target;
        ignore_hybnost = true;
    }

	/// <summary>
	/// Index 0 only records the spawn point, because state starts at 1 and movement always heads
	/// for list_of_pos[state].
	/// </summary>
	void SetCoinGoal(Vector3 spawn_pos, Vector3 pos)
	{
		list_of_pos = new Vector3[2];
		list_of_pos[0] = spawn_pos;

		if(ignore_hybnost==false)
		{
            // The kick is up to ±0.1 units per axis, then a push of 0.1 to 0.3 units away from the
            // target is subtracted, so the sprite first bulges outward before homing in (both
            // scaled by multiply_hybnost).
            hybnost = ALL.newVector3(Random.Range(-5f, 5f), Random.Range(-5f, 5f), 0) * 0.02f*multiply_hybnost;
			hybnost -= (pos - transform.position).normalized * 0.2f * Random.Range(50f, 150f) / 100*multiply_hybnost;
		}
				
		list_of_pos[1] = pos;
        list_of_pos[0].z = pos.z;
        old_pos = transform.position;
	}

	void FixedUpdate()
	{
		if (active==true)
		{
			// Re-reading the target every tick keeps the sprite on course even if the HUD element
			// moves.
			list_of_pos[1] = target.transform.position;
			
			transform.position += hybnost;
			// The drift loses 2% per tick; after 100 ticks about 13% of it is left (0.98^100 ≈
			// 0.133).
			hybnost *= 0.98f;
			
			// The step grows from 0.1 by 0.001 per tick and reaches its 0.25 cap after 150 ticks.
			step_size += 0.001f;
            if (step_size > 0.25f)
            {
                step_size = 0.25f;
                max_speed_was_reached = true;
            }

            // Braking starts only after the cap was reached: within 2.5 units the step shrinks 10%
            // per tick, down to a floor of 0.05.
            if (Vector2.Distance(transform.position, list_of_pos[state]) < 2.5f && max_speed_was_reached)
            {
                step_size *= 0.9f;

                if (step_size < 0.05f)
                {
                    step_size = 0.05f;
                }
            }

            transform.position += (-transform.position + list_of_pos[state]).normalized * step_size;

            // With a two-point path, the first arrival within 0.05 units pushes state to 2 and
            // ends the flight.
            if (Vector2.Distance(transform.position,list_of_pos[state])<0.05f)
			{
				state += 1;
				if (state >= list_of_pos.Length)
				{			
					active=false;

					if(destroy_on_finish)
					{
                       
                        // Rounding mode: this reward tops the score up to the next multiple of 100
                        // after counting every other reward still in flight.
                        if (money_dorovnanie_na_sto)
                        {
                            // Example: SCORE 1230 with 40 still in flight from other rewards gives
                            // 1230 % 100 + 40 = 70, so this adds 30 (to 1260), and the other
                            // rewards then bring it to 1300.
                            money_increase = 0;
                            foreach (TWEENER tw2 in FindObjectsOfType<TWEENER>())
                            {
                                if (tw2 != this) money_increase += tw2.money_increase;
                            }

                            GameEngine.SCORE += 100 - (GameEngine.SCORE % 100+money_increase);

                        }
                        else
                        {
                            GameEngine.SCORE += money_increase;
                        }
						
						GameEngine.SCORE_DIAMONDS += dia_increase;

                        if (element_increase_one_index!=-1)
                        {
                            // The element is added only if the player has room; on success the
                            // info panel refreshes and an effect spawns 10 units nearer the camera
                            // on z.
                            if(ALL.WORLD_MANAGER_LINK.add_element_to_player(GameEngine.premen_element_sprite_na_index(GetComponent<SpriteRenderer>().sprite)))
                            {
                                ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);
                                Instantiate(ALL.GAMEENGINE_LINK.reward_FX_optimized, target.transform.position - ALL.newVector3(0, 0, 10), new Quaternion());
                            }
                            else
                            {
                                ALL.notification_TEXT("Max Capacity Reached");
                            }            
                        }

                        if (upgrade_increase_one_index != -1)
                        {
                            print("nedokoncene");
                            // The sprite maps to an index counted from 1; the saved upgrade count
                            // key uses that index minus one.
                            int upgrade_index = GameEngine.premen_upgrade_sprite_index(GetComponent<SpriteRenderer>().sprite)-1;
                            PlayerPrefs.SetInt("player_UPGRADES_" + upgrade_index, PlayerPrefs.GetInt("player_UPGRADES_" + upgrade_index) + 1);
                            ALL.WORLD_MANAGER_LINK.visual_update_STORED_UPGRADES_INFO();
                            Instantiate(ALL.GAMEENGINE_LINK.reward_FX_optimized, target.transform.position - ALL.newVector3(0, 0, 10), new Quaternion());
                        }

                        if (spins_increase > 0)
                        {
                            BM_MANAGER.add_spins(spins_increase);
                        }

                        if (spins_max_increase > 0)
                        {
                            BM_MANAGER.add_spins_max(spins_max_increase);
                        }

                        // Whitens the target, then also the next "element_" sibling (a target
                        // named "x_2" leads to "element_3" under the parent), unless that sibling
                        // shows an upgrade icon.
                        if (max_alpha_this_target)
                        {
                            target.GetComponent<SpriteRenderer>().color = Color.white;
                            bool is_upgrade_icon = false;
                            {
                                for(int i=0;i<FindObjectOfType<GameEngine>().upgrade_icon_list.Length;i++)
                                {
                                    if (GameObject.Find(target.transform.parent.name).transform.Find("element_" + (int.Parse(target.name.Split('_')[1]) + 1)).GetComponent<SpriteRenderer>().sprite == FindObjectOfType<GameEngine>().upgrade_icon_list[i]) 
                                    {
                                        is_upgrade_icon = true;
                                    }
                                }
                            }
                            if (is_upgrade_icon==false)
                            {
							    GameObject.Find(target.transform.parent.name).transform.Find("element_" + (int.Parse(target.name.Split('_')[1]) + 1)).GetComponent<SpriteRenderer>().color = Color.white;
                            }
                        }

						// DestroyImmediate followed by return makes sure nothing below touches the
						// destroyed object this tick.
						DestroyImmediate(gameObject);

						return;
					}
				}
			}
			
			old_pos = transform.position;
		}	
	}
}
