/*
 * A tappable object that spawns explo when created and when destroyed, and counts live instances
 * in the static chocolate_on_scene_counter. Each began touch whose ray hits it costs one health
 * and starts a 40-step shake around its stored local position. It explodes at zero health or once
 * timer passes 3000.
 */
using UnityEngine;

public class chocolate_script : MonoBehaviour {
	public float timer;
	RaycastHit hit;
	public GameObject explo;
	public int health = 35;
	Color c;
	public float zemetrasenie_timer;
	public int tap_count = 0;
	public Vector3 pos;

	float angle1;
	float angle2;
	
	void Awake(){
		Instantiate(explo,transform.position,transform.rotation);
		pos = transform.localPosition;
		chocolate_on_scene_counter++;
		
	}

	public Vector3 away_vector=Vector3.zero;
	public Vector3 swipe_tap_pos=Vector3.zero;

    public static int chocolate_on_scene_counter = 0;
    
    public static int swiping0=0;
	public static int swiping1=0;
	
	void Update() {
		if(swiping0>0){swiping0--;}
		if(swiping1>0){swiping1--;}
		
		foreach(Touch touch in Input.touches){
			if (  touch.phase == TouchPhase.Began   ) {

				
				
				// The ray's screen point comes from SystemZaznamenaniKliknutia rather than from
				// touch.position, so each began touch tests that recorded point.
				Physics.Raycast(Camera.main.ScreenPointToRay(SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii()), out hit, 1000000);
				

				if (hit.collider != null && hit.collider.gameObject == this.gameObject) {
					Kliknutie();
					
				} 
			} 
		}
		
	}
	public void Kliknutie(){
		health-=1;
		zemetrasenie_timer = 40;
		tap_count++;
		// Every tenth tap, for example taps 10 and 20, shows the rotate hint.
		if(tap_count % 10 == 0 ) { Camera.main.GetComponent<GameEngine>().FX_TEXT_ADV("Rotate to unchain"); }
	}
	
	void FixedUpdate () {	
		timer++;
		if(timer > 3000 || health <= 0 ){
			explode();
            return;
		} 
		
		// While the object is being pushed, timer gains 16 per step instead of 1, so the 3000-step
		// expiry comes after 188 steps (188 × 16 = 3008).
		if(away_vector != Vector3.zero ) {transform.position += away_vector;timer+=15;}

		if(zemetrasenie_timer > 0 ){
			zemetrasenie_timer--;
			if(zemetrasenie_timer % 4 == 0 ) {transform.localPosition = pos + ALL.newVector3( Random.Range(-0.02f,0.02f), Random.Range(-0.02f,0.02f),0);}
			
			if(zemetrasenie_timer == 0 ) {transform.localPosition = pos;}
		}
		
	}
	
	public void explode(){
		 chocolate_on_scene_counter--;
		Instantiate(explo,transform.position,transform.rotation);

		DestroyImmediate(this.gameObject);
	}
	

}
