/*
 * Blends the colors of every child SpriteRenderer and TextMesh whose tag equals required_tag
 * toward color_goto. change_color_to starts a countdown of timer_procing_max frames. Each frame
 * while it runs, colors move 1/(1+speed) of the way, and speed is first multiplied by
 * multiply_speed_by. With only_change_alpha set, only alpha is blended and each renderer keeps its
 * own RGB.
 */
using UnityEngine;
using System.Collections.Generic;

public class colorGoTo_all_sprites_inside : MonoBehaviour {
	public int timer_procing;
	public int timer_procing_max=200;
	public float speed=100;
	public float multiply_speed_by=1;

	
	List<SpriteRenderer> list_of_sprites;
	List<TextMesh> list_of_text_meshes;
	List<Color> list_of_sprites_colors;
	public Color color_goto;
	Color color_current;
	public Color default_color;
	public string required_tag;
	
	public bool only_change_alpha;
	public bool destroy_when_timer_procing_is_zero;
	
	
	void Awake () {	
		reload_list(false);
		color_current = default_color;
	}

	
	/// <summary>
	/// Rebuilds both lists from the current hierarchy. When change_color is true it also snaps each
	/// matching renderer to default_color, or to default_color's alpha only. Awake passes false, so
	/// authored colors are left untouched.
	/// </summary>
	public void reload_list(bool change_color=true){
				list_of_sprites = new List<SpriteRenderer>();
				list_of_text_meshes = new List<TextMesh>();
				
				SpriteRenderer[] spriterenderers = this.GetComponentsInChildren<SpriteRenderer>();
				foreach(SpriteRenderer spriterenderer in spriterenderers){
					if(spriterenderer.tag==required_tag){
						list_of_sprites.Add(spriterenderer);
						if(!only_change_alpha){if(change_color){spriterenderer.color = default_color;}}
						else{if(change_color){ALL.pom_color = spriterenderer.color; ALL.pom_color.a = default_color.a; spriterenderer.color = ALL.pom_color;}}
					}
				}
    		    
				TextMesh[] textmeshes = this.GetComponentsInChildren<TextMesh>();
				foreach(TextMesh textmesh in textmeshes){
					if(textmesh.tag==required_tag){
						list_of_text_meshes.Add(textmesh);
						if(!only_change_alpha){if(change_color){textmesh.color = default_color;}}
						else{if(change_color){ALL.pom_color = textmesh.color; ALL.pom_color.a = default_color.a; textmesh.color = ALL.pom_color;}}
					}
				}
    		    
	}
	
	public void change_color_to(Color c){
		timer_procing = timer_procing_max;
		color_goto = c;
	}
	
	
	void Update () {	
		if(timer_procing > 0 ){
			timer_procing--;
			
			// Example: speed 100 with multiply_speed_by 0.99 becomes 99 on the first frame, so
			// that step closes 1/100 of the gap instead of 1/101.
			speed *=multiply_speed_by;

			for(ALL.pom_int = 0 ; ALL.pom_int < list_of_sprites.Count ; ALL.pom_int++ ){
				// Renderers destroyed since the last reload_list are skipped but stay in the list.
				if(list_of_sprites[ALL.pom_int] != null){
				// In full-color mode color_current is one shared value advanced once per renderer.
				// With three sprites it moves three blend steps per frame, and later renderers get
				// a color slightly further along.
				if(!only_change_alpha){color_current = (color_current*(1*speed) + color_goto)/(1+speed);
				list_of_sprites[ALL.pom_int].color = color_current;}
				else {color_current = (list_of_sprites[ALL.pom_int].color*(1*speed) + color_goto)/(1+speed); ALL.pom_color = list_of_sprites[ALL.pom_int].color; ALL.pom_color.a = color_current.a; list_of_sprites[ALL.pom_int].color = ALL.pom_color; }
					}
			}
			
			for(ALL.pom_int = 0 ; ALL.pom_int < list_of_text_meshes.Count ; ALL.pom_int++ ){
				if(list_of_text_meshes[ALL.pom_int] != null){
				if(!only_change_alpha){color_current = (color_current*(1*speed) + color_goto)/(1+speed);
				list_of_text_meshes[ALL.pom_int].color = color_current;}
				else {color_current = (list_of_text_meshes[ALL.pom_int].color*(1*speed) + color_goto)/(1+speed); ALL.pom_color = list_of_text_meshes[ALL.pom_int].color; ALL.pom_color.a = color_current.a; list_of_text_meshes[ALL.pom_int].color = ALL.pom_color; }
				}
			}

		}
		else if(destroy_when_timer_procing_is_zero){
			Destroy(this.gameObject);
		}
	}

	
}
