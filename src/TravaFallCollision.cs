/*
 * Turns a falling piece into a Nature tile when it comes close to the world center. It finds the
 * nearest saved Asteroid slot, overwrites it, spawns effects, and refreshes the world, game phase
 * and tutorial before destroying itself.
 */
using UnityEngine;

public class TravaFallCollision : MonoBehaviour
{
    void Start()
    {
        center = ALL.newVector2(GameObject.Find("WORLD_MAIN").transform.position.x, GameObject.Find("WORLD_MAIN").transform.position.y);
    }

    Vector3 center;
    float dist, dist2;
    int index;

    void FixedUpdate()
    {		
		// The test uses localPosition against the stored x and y of WORLD_MAIN, within 6 units.
		if (Vector2.Distance(transform.localPosition, center) < 6)
		{            
            index = -1; dist = 1000000;

            // Only slots whose saved string contains "Asteroid" compete; distance is measured to
            // each slot's "_placement" child (bg_1 holds bg_7_placement, and so on).
            for (int i = 0; i < 6; i++)
            {
                dist2 = Vector3.Distance(GameObject.Find("WORLD").transform.Find("bg_" + (i + 1)).transform.Find("bg_" + (i + 1 + 6) + "_placement").transform.position, transform.position);
                if (dist2 < dist)
                {
                    if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Asteroid"))
                    {
                        dist = dist2;
                        index = i;
                    }
                }
            }           

            // With no asteroid tile yet (index -1) the piece waits over the world until an asteroid lands.
            if (index == -1) return;
            Instantiate(Camera.main.GetComponent<GameEngine>().reward_FX_optimized, transform.position, transform.rotation);
            GameObject.Find("WORLD").GetComponent<Zemetras>().time = 20;

            // The chosen slot's saved string is replaced, so it no longer counts as an Asteroid on
            // later checks.
            PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index, "Nature,N,in,ccN,0,1000");

            int NATURE_COUNT=0;

            for (int i = 0; i < 6; i++)
            {
                if (PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + i).Contains("Nature"))
                {
                    NATURE_COUNT++;
                }
            }

            // The extra slot 12 entry is written only when the count is exactly 3, so a fourth
            // Nature tile does not write it again.
            if (NATURE_COUNT == 3)
            {
                PlayerPrefs.SetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + 12, "Planet Clouds,FTS,mid,,8,1200");
            }

            GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().refresh_current_world_visual();
			Camera.main.GetComponent<BM_MANAGER>().refreshni_fazu_hry();
            
            ALL.GAMEENGINE_LINK.explo_bg_particles_affect(transform.position);
            TUTORIAL_MANAGER.wait_till_next_tutorial = 0;
            FindObjectOfType<TUTORIAL_MANAGER>().check_for_tutorial();

            Destroy(gameObject);						
        }
    }
}
