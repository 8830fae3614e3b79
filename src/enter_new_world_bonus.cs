/*
 * Each physics step, sets this object's goTo2 state to 1 once the manager's
 * new_world_unlocked_on_change_sprite is non-null.
 */
using UnityEngine;

public class enter_new_world_bonus : MonoBehaviour
{

	void FixedUpdate ()
    {
        if (FindObjectOfType<SLOT_WORLDS_MANAGER>().new_world_unlocked_on_change_sprite != null)
        {
            GetComponent<goTo2>().state = 1;
        }
	}
	
}
