/*
 * Plays a sprite pop over timer_max physics steps, starting transparent at zero scale at its
 * original position. In the first half it grows to its original scale, brightens toward white up
 * to max_alpha and drifts toward half of addPos. It holds between 50% and 75%, then shrinks, fades
 * and drifts toward the full addPos. While idle it may start itself at random.
 */
using UnityEngine;

public class goToFX : MonoBehaviour {
	public int counter;
	SpriteRenderer sr;
	Color col;



	public float timer = -1;
	public float timer_max = 400;
	public int state;


    public Vector3 addPos;
    Vector3 defaultPos;
    Vector3 defaultScale;
	
	
	public float speed=50; //jak rychlo se plni
	public bool goto_exponential = true;
	public bool goto_linear;

    public float jeden_fx_kazdych_cca_sekund = 10;

    public float max_alpha = 1;

    float sanca_na_fx_tick_kazdu_sekundu;
    int minimum_sekund_od_posledneho_prehratia = 5 ;

	void Awake () {	
		sr=GetComponent<SpriteRenderer>();
		sr.enabled = false;
		col=sr.color;
		defaultPos = transform.localPosition;
        defaultScale = transform.localScale;

		// With the default 10 this is 0.1, so each roll passes when Random.Range(0, 100000) is
		// under 10000, a 10% chance.
		sanca_na_fx_tick_kazdu_sekundu = 1 / jeden_fx_kazdych_cca_sekund;
	}
	
	
	public void start_FX(){
        timer = 0 ;

        // The negative counter blocks all of FixedUpdate, so the effect just begun only plays
        // after minimum_sekund_od_posledneho_prehratia × ALL.fps steps.
        counter = -minimum_sekund_od_posledneho_prehratia * ALL.fps;
    }
	
	void FixedUpdate () {	
					counter++;
					

					if(counter > 0 ){

					// timer -1 means idle; a run ends by setting it back to -1 and hiding the
					// sprite.
					if(timer != -1 ){
						if (timer == 0){
							transform.localPosition = defaultPos;
							sr.color = ALL.COLOR_WHITE_EMPTY;
							sr.enabled = true;

                            transform.localScale = Vector3.zero;

						}
						if(timer/timer_max < 0.5f ){
							
							col = (sr.color*(1*speed) + Color.white)/(1+speed);
							col.a+=0.01f; if(col.a > max_alpha) {col.a = max_alpha;}
							sr.color = col;


							transform.localScale = (transform.localScale*(1*speed) + defaultScale)/(1+speed);

							if(goto_exponential){transform.localPosition = (transform.localPosition*(1*speed) + ( defaultPos + addPos/2 ) )/(1+speed);}


                        } else if (timer/timer_max > 0.75f ){
							col = (sr.color*(1*speed) + ALL.COLOR_WHITE_EMPTY)/(1+speed);
							col.a-=0.01f;
							sr.color = col;

							transform.localScale = (transform.localScale*(1*speed) + Vector3.zero)/(1+speed);


							if(goto_exponential){transform.localPosition = (transform.localPosition*(1*speed) + ( defaultPos + addPos ) )/(1+speed);}

						}
						// goto_linear overrides any eased position, placing the sprite at
						// timer/timer_max of addPos; for example, half of addPos at step 200 of
						// 400.
						if(goto_linear){transform.localPosition = defaultPos + ALL.newVector3(addPos.x*(timer/timer_max),addPos.y*(timer/timer_max),0 );}
						timer++;
						if(timer >= timer_max) { timer = -1; sr.enabled = false; }
					}
                    else
                    {
                        // Rolls once every ALL.fps steps while idle.
                        if (counter%ALL.fps == 0 && Random.Range(0, 1000 * 100) < sanca_na_fx_tick_kazdu_sekundu * 1000 * 100)
                        {
                            start_FX();
                        }
                    }
                }
		
	}
}
