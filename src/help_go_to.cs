/*
 * Animates a hint marker through numbered states. State 1 moves it to a target or pos1; state 2
 * shrinks it to 88%, greys it and then shows text. State 3 restores its scale, state 4 waits five
 * steps, state 5 fades it out through SpriteColorGoTo while moving to pos2, and state 6 destroys
 * it. Start can bind the marker to the nearest of several named objects. If that object is gone or
 * its fall collision component is enabled, the marker goes straight to fade-out.
 * skip_last_two_steps jumps from state 2 to 5 and fades faster.
 */
using UnityEngine;

public class help_go_to : MonoBehaviour {

	public Vector3 pos1;
	public Vector3 pos2;
	public Transform pos_target;
	public string pos_target2;
	
	public string text;
	
	public int state;
	SpriteColorGoTo cgt;
	Vector3 saved_scale;
	
	
	int timer = 0;
	int timer2 = 0;
	
	public bool skip_last_two_steps;
	public bool link_to_nearest_asteroid;
	public bool link_to_nearest_trava_asteroid;
	public bool link_to_nearest_money_asteroid;
	public bool link_to_nearest_diamond_asteroid;
	
	public int speed;
	
	void Start () {	
		
		cgt = this.GetComponent<SpriteColorGoTo>();
		saved_scale = transform.localScale;
		
		pos_target = null;
		
		// Only the first true link flag is searched. Each loop keeps the closest existing object,
		// starting from a 50000 threshold.
		if(link_to_nearest_asteroid){
			
			 float nearest_distance = 50000;
		
			for(int i = 1 ; i<= 6 ; i++){
				if(GameObject.Find("Asteroid_"+i) != null){
				if(Vector3.Distance(GameObject.Find("Asteroid_"+i).transform.position,this.transform.position) < nearest_distance ){
					
					pos_target = GameObject.Find("Asteroid_"+i).transform;
					nearest_distance = Vector3.Distance(GameObject.Find("Asteroid_"+i).transform.position,this.transform.position);
				}
			}}
			
			
			
			// Any non-empty pos_target2 marks the marker as linked, so if no candidate was found,
			// FixedUpdate sends it straight to state 5.
			pos_target2 = "nieco tu musi byt";
		}
		else if(link_to_nearest_trava_asteroid){
			 float nearest_distance = 50000;
		
			for(int i = 1 ; i<= 3 ; i++){
				if(GameObject.Find("Trava_"+i) != null){
				if(Vector3.Distance(GameObject.Find("Trava_"+i).transform.position,this.transform.position) < nearest_distance ){
					
					pos_target = GameObject.Find("Trava_"+i).transform;
					nearest_distance = Vector3.Distance(GameObject.Find("Trava_"+i).transform.position,this.transform.position);
				}
			}}
			
			pos_target2 = "nieco tu musi byt";
			
		}
		else if(link_to_nearest_money_asteroid){
			 float nearest_distance = 50000;
		
			for(int i = 1 ; i<= 2 ; i++){
				if(GameObject.Find("Gold_"+i) != null){
				if(Vector3.Distance(GameObject.Find("Gold_"+i).transform.position,this.transform.position) < nearest_distance ){
					
					pos_target = GameObject.Find("Gold_"+i).transform;
					nearest_distance = Vector3.Distance(GameObject.Find("Gold_"+i).transform.position,this.transform.position);
				}
			}}
			
			pos_target2 = "nieco tu musi byt";
			
		}
		else if(link_to_nearest_diamond_asteroid){
			 float nearest_distance = 50000;
		
			for(int i = 1 ; i<= 1 ; i++){
				if(GameObject.Find("Dia_"+i) != null){
				if(Vector3.Distance(GameObject.Find("Dia_"+i).transform.position,this.transform.position) < nearest_distance ){
					
					pos_target = GameObject.Find("Dia_"+i).transform;
					nearest_distance = Vector3.Distance(GameObject.Find("Dia_"+i).transform.position,this.transform.position);
				}
			}}
			
			pos_target2 = "nieco tu musi byt";
			
		}
		
		if(pos_target != null){pos_target2 = pos_target.name;} // aby prestal blikat hned na zaciatku a zmenil stav bud na zobrazujem arrow alebo zmiz
		
	}
	
	void FixedUpdate () {
		
		// The forced fade applies only while pos_target2 is non-empty and state is below 5. An
		// unlinked marker with an empty pos_target2 and no target is never forced out, and which
		// component is checked depends on the link flag.
		if(pos_target == null || (link_to_nearest_asteroid && pos_target.GetComponent<AsteroidFallCollision>().enabled  ) || (link_to_nearest_trava_asteroid && pos_target.GetComponent<TravaFallCollision>().enabled  ) || (link_to_nearest_money_asteroid && pos_target.GetComponent<gold_and_dia_fall>().enabled  ) || (link_to_nearest_diamond_asteroid && pos_target.GetComponent<gold_and_dia_fall>().enabled  ) )
		{if(pos_target2 != string.Empty && state < 5 ){state = 5;}}
		
		
		
		if(state == 1){
			cgt.color_to_go = Color.white;
			if(pos_target != null){
				// Each step keeps (10+speed) parts of the current position to one part target,
				// then adds a fixed offset. At rest this settles at the target plus (11+speed)
				// times the offset; for example, with speed 0 it settles (0.473, -0.715) from the
				// target in x and y.
				transform.localPosition = (transform.localPosition * (10+speed) + ALL.newVector3(pos_target.position.x,pos_target.position.y,pos2.z))/(11+speed)  + ALL.newVector3(0.043f,-0.065f,0);
				if(Vector3.Distance(transform.position,ALL.newVector3(pos_target.position.x,pos_target.position.y,pos2.z)) < 1.4f ){state = 2;}
			}
			else{
				transform.localPosition = (transform.localPosition * (10+speed) + pos1)/(11+speed);
				if(Vector3.Distance(transform.localPosition,pos1) < 0.1f){state = 2;}
			}
		}
		else if(state == 2){
			if(pos_target != null){
				transform.localPosition = (transform.localPosition * (10+speed) + ALL.newVector3(pos_target.position.x,pos_target.position.y,pos2.z))/(11+speed)  + ALL.newVector3(0.043f,-0.065f,0);
			}
			transform.localScale = (transform.localScale * (10+speed) + saved_scale*0.88f)/(11+speed);
			cgt.color_to_go = Color.grey;
			
			// Without skip_last_two_steps, timer never increases, so only the scale test leaves
			// this state. With it, scale is reset to saved_scale every step, so the exit can fall
			// to the timer, which passes 125 on the 127th step here.
			if(Mathf.Abs(transform.localScale.x - (saved_scale.x*0.88f)) < 0.02f ||  timer > 125  ) {
				state = 3;
				Camera.main.GetComponent<GameEngine>().FX_TEXT_ADV_VPREDU(text,transform.position + ALL.newVector3(-0.5f,1.5f,0f));
				
				if(skip_last_two_steps){ state = 5; 
					// pos2 is replaced by the current position so the fade in state 5 happens in
					// place.
					pos2 = transform.localPosition;}
			}
			
			if(skip_last_two_steps){
				timer++;
				transform.localScale = saved_scale;
				cgt.color_to_go = Color.white;
			}
			
		}
		else if(state == 3){
			if(pos_target != null){
				transform.localPosition = (transform.localPosition * (10+speed) + ALL.newVector3(pos_target.position.x,pos_target.position.y,pos2.z))/(11+speed)  + ALL.newVector3(0.043f,-0.065f,0);
			}
			transform.localScale = (transform.localScale * (10+speed) + saved_scale)/(11+speed)  ;
			cgt.color_to_go = Color.white;
			
			if(Mathf.Abs(transform.localScale.x - (saved_scale.x)) < 0.01f ) {state = 4; }
		}
		else if(state == 4){
			if(pos_target != null){
				transform.localPosition = (transform.localPosition * (10+speed) + ALL.newVector3(pos_target.position.x,pos_target.position.y,pos2.z))/(11+speed)  + ALL.newVector3(0.043f,-0.065f,0);
			}
			if(skip_last_two_steps){
				transform.localPosition = (transform.localPosition * (10+speed) + pos2)/(11+speed);
			}else{
				// Without skip_last_two_steps, the marker lingers five steps at full size before
				// fading.
				timer2++; if(timer2 == 5) {state = 5;}
			}
		}
		else if(state == 5){
			transform.localPosition = (transform.localPosition * (10+speed) + pos2)/(11+speed);
			// A default Color with alpha 0 is fully transparent black; state 6 begins once the
			// sprite's alpha drops below 0.01.
			cgt.color_to_go = new Color(){ a = 0};
			if(skip_last_two_steps){cgt.speed = 10;}else{cgt.speed = 3;}
			
			if(this.GetComponent<SpriteRenderer>().color.a < 0.01f){state = 6;}
		}
		else if(state == 6){
			// DestroyImmediate removes the object within this step.
			DestroyImmediate(this.gameObject);
		}
		
		else if(state == 0){
			// State 0 only positions the marker: with skip_last_two_steps it tracks the target or
			// pos1, otherwise it eases toward pos2.
			if(skip_last_two_steps){
				if(pos_target != null){
					transform.localPosition = (transform.localPosition * (10+speed) + ALL.newVector3(pos_target.position.x,pos_target.position.y,pos2.z))/(11+speed)  + ALL.newVector3(0.043f,-0.065f,0);
				}else{
					transform.localPosition = (transform.localPosition * (10+speed) + pos1)/(11+speed);
				}
			}else{
			transform.localPosition = (transform.localPosition * (10+speed) + pos2)/(11+speed);}
		}
		
		
		
		
	}
}
