/*
 * Moves this object between y 1.6 and 0 and runs the shared timer. Start picks a coroutine from
 * allstatics.diff. The coroutine cycles fallact through 0 raised, 1 dropping, 2 down and 3 rising,
 * with camera shakes and sounds. On each landing it converts the accumulated combo into score and
 * timer. Update turns fallact into ymo and position, drains the timer while raised, and reacts to
 * adsact.kokoku by stopping the coroutines or refilling the timer.
 */
using UnityEngine;
using System.Collections;

public class tenjyoact : MonoBehaviour {
	private float enemax;

	public int fallact;

	public float falltime;

    private Rigidbody2D rigid2d;

    public float ymo;

	public  GameObject canvasObject;
	public  GameObject tarimasen;
	private GameObject player;

	public AudioSource gogoSE;
	public AudioSource dosunSE;

	public GameObject cam;
	camerasys csys;

	float cure;

	float yVelocity;
	float newPosition;
	float flmp;

	void Start () {
		// enemax is the timer cap that AdsRecover fills up to.
		enemax = 15.0f + allstatics.eng;
        player = GameObject.FindGameObjectWithTag("player");

		rigid2d = GetComponent <Rigidbody2D>();

		csys=cam.GetComponent <camerasys>();

		allstatics.tentime = 0.0f;

		falltime=Random.Range (4.0f,6.0f);
        ymo = 0.0f;
        fallact = 0;

		// Multiplier on the landing timer bonus; cur 5 gives 1.5.
		cure = allstatics.cur * 0.1f + 1.0f;

		// diff 0 runs fallen, and diffs 1, 2 and 3 run fallenlv2; any other value starts neither,
		// so the object never moves.
		if (allstatics.diff == 0.0f) {
			StartCoroutine("fallen");
		} else if (allstatics.diff == 1.0f) {
			StartCoroutine("fallenlv2");
		}

		if (allstatics.diff == 2.0f) {
			StartCoroutine("fallenlv2");
		} else if (allstatics.diff == 3.0f) {
			StartCoroutine("fallenlv2");
		}
	}



    void Update () {
        // y is 1.6 + ymo, with ymo kept within −1.6..0, so the object spans y 1.6 down to 0.
        transform.position = new Vector3( transform.position.x, 1.6f + ymo, 0.0f);
		allstatics.tentime = allstatics.tentime+1.0f*Time.deltaTime;
        if (fallact == 1) {
            // Dropping at 9.6 per second over the 0.1667 s state-1 window covers the full 1.6.
            ymo = ymo - 9.6f * Time.deltaTime;
            if (ymo <= -1.6f) {
                ymo = -1.6f;
            }
						
        } else if (fallact == 2) {
            ymo = -1.6f;
        } else if (fallact == 3) {
            // Rising at 1.6 per second takes 1 s; on reaching 0 it clears dmove and returns to
            // state 0.
            ymo = ymo + 1.6f * Time.deltaTime;
            if (ymo >= 0.0f) {
				allstatics.dmove = false;
                ymo = 0.0f;
                fallact = 0;
            }
        } else if (fallact == 0) {
            ymo = 0.0f;
					// The timer drains only while the object is raised.
					allstatics.timer=allstatics.timer-1.0f*Time.deltaTime;

        }

		// With kokoku 0, an empty timer stops both cycles unless awaker is set; 3 refills the
		// timer; 1 or 2 stop the cycles and zero the timer.
		if (adsact.kokoku == 0) {
			if (allstatics.timer <= 0.0f && allstatics.awaker == false) {
				StopCoroutine ("fallen");
				StopCoroutine ("fallenlv2");
				allstatics.timer = 0.0f;
			} else if (allstatics.timer <= 0.0f && allstatics.awaker == true) {
				allstatics.timer = 0.0f;
			}
		} else if (adsact.kokoku == 3) {
			AdsRecover ();
		} else if (adsact.kokoku == 1 || adsact.kokoku == 2) {
			StopCoroutine ("fallen");
			StopCoroutine ("fallenlv2");
			allstatics.timer = 0.0f;
		}

	}

	void AdsRecover(){
		// Adds half of enemax per second, so an empty timer fills in 2 s; then awaker is cleared
		// and kokoku reset to 0.
		allstatics.timer = allstatics.timer + (enemax/2.0f)*Time.deltaTime;
		if (allstatics.timer >= enemax) {
			allstatics.timer = enemax;
			allstatics.awaker = false;
			adsact.kokoku = 0;
		}
	}

	IEnumerator fallen(){
		while (true) {
			// 4 to 6 s plus 0 or 1 from the rounded tenth, all divided by accel; 5 s at accel 2
			// waits 2.5 s.
			falltime = Random.Range(4.0f,6.0f) + Mathf.RoundToInt(Random.Range(0.0f,13.0f)/10.0f);
			yield return new WaitForSeconds (falltime /(allstatics.accel)); 
			csys.ShakeStart ();

						gogoSE.PlayOneShot(gogoSE.clip);

			// The warning shake lasts 1/(1 + 0.1·accel), which is 0.83 s at accel 2.
			yield return new WaitForSeconds (1.0f /(1.0f+allstatics.accel*0.1f));
			csys.ShakeStop ();
			fallact = 1;
			yield return new WaitForSeconds (0.16666667f); 
			allstatics.dmove = true;
			fallact = 2;
			dosunSE.PlayOneShot(dosunSE.clip);

			if (allstatics.combo > 0.0f) {
				// Runs for i from 0 through combo inclusive, adding 20 + (5 + round(accel))·i each
				// time, so combo 2 at accel 1 adds 20 + 26 + 32 = 78. The timer then gains
				// round(combo·0.1)·cure + 1, so combo 2 gives only +1.
				for(int i=0; i <= allstatics.combo; i++){
					allstatics.prescr = 20 + (5+Mathf.RoundToInt(allstatics.accel))*i + allstatics.prescr;
						}
					GameObject popup = Instantiate (tarimasen);
					popup.transform.SetParent (canvasObject.transform, false);
				// Only fallen raises subacl when a landing scores.
				allstatics.subacl = allstatics.subacl + 0.1f;
				allstatics.score = allstatics.score + allstatics.prescr;
					allstatics.timer = allstatics.timer + (Mathf.Round(allstatics.combo*0.1f) * cure) + 1.0f;
		
			}

			allstatics.combo = 0.0f;

			csys.ShakeStart ();
			yield return new WaitForSeconds (0.1f);
			csys.ShakeStop ();

			// Parsed as (2/accel)·0.9, which is 0.9 s at accel 2.
			yield return new WaitForSeconds (2.0f / allstatics.accel*0.9f);
			fallact = 3;

			yield return new WaitForSeconds (0.5f);
			allstatics.prescr = 0;
			// Unlike the other waits, this one grows with accel.
			yield return new WaitForSeconds (0.5f * allstatics.accel);
		}
	}

	IEnumerator fallenlv2(){
		while (true) {
			// The integer Range excludes 50: 41 of 50 draws (0–40) make a full drop, and 9 (41–49)
			// only shake and play the sound.
			int uso= Random.Range(0,50);
			if(uso <= 40){
				// Integer division: Range(0,13) gives 0–12, so /10 adds 1 only for 10, 11 or 12.
				falltime = Random.Range(4.0f,6.0f) + Mathf.RoundToInt(Random.Range(0,13)/10);
				fallact = 0;
				yield return new WaitForSeconds (falltime /(allstatics.accel)); 
				csys.ShakeStart ();

				gogoSE.PlayOneShot(gogoSE.clip);

				yield return new WaitForSeconds (1.0f /(1.0f+allstatics.accel*0.1f));
				csys.ShakeStop ();
				fallact = 1;
				yield return new WaitForSeconds (0.16666667f); 
				allstatics.dmove = true;
				fallact = 2;
				dosunSE.PlayOneShot(dosunSE.clip);

				if (allstatics.combo > 0.0f) {
					for(int i=0; i <= allstatics.combo; i++){
						allstatics.prescr = 20 + (5+Mathf.RoundToInt(allstatics.accel))*i + allstatics.prescr;
					}
					GameObject popup = Instantiate (tarimasen);
					popup.transform.SetParent (canvasObject.transform, false);
					allstatics.score = allstatics.score + allstatics.prescr;
					allstatics.timer = allstatics.timer + (Mathf.Round(allstatics.combo*0.1f)* cure) + 1.0f;

				}

				allstatics.combo = 0.0f;

				csys.ShakeStart ();
				yield return new WaitForSeconds (0.1f);
				csys.ShakeStop ();

				yield return new WaitForSeconds (2.0f / allstatics.accel*0.9f);
				fallact = 3;

				yield return new WaitForSeconds (0.5f);
				allstatics.prescr = 0;
				yield return new WaitForSeconds (0.5f * allstatics.accel);
		} else if(uso > 40){
				fallact = 0;
				// The feint waits 1 to 3 s plus that same 0 or 1, divided by accel.
				falltime = Random.Range(1.0f,3.0f) + Mathf.RoundToInt(Random.Range(0,13)/10);
				yield return new WaitForSeconds (falltime /(allstatics.accel));
				gogoSE.PlayOneShot(gogoSE.clip);
				csys.ShakeStart ();
				yield return new WaitForSeconds (1.0f / (1.0f+allstatics.accel*0.1f));
				csys.ShakeStop ();
			} 
		}
	}

	/// <summary>
	/// Matches fallenlv2, except that combo scoring also multiplies by combo and the wait after
	/// rising scales with accel.
	/// </summary>
	IEnumerator fallenlv3(){
		while (true) {
			int uso= Random.Range(0,50);
			if(uso <= 40){
				falltime = Random.Range(4.0f,6.0f) + Mathf.RoundToInt(Random.Range(0,13)/10);
				fallact = 0;
				yield return new WaitForSeconds (falltime /(allstatics.accel)); 
				csys.ShakeStart ();

				gogoSE.PlayOneShot(gogoSE.clip);

				yield return new WaitForSeconds (1.0f /(1.0f+allstatics.accel*0.1f));
				csys.ShakeStop ();
				fallact = 1;
				yield return new WaitForSeconds (0.16666667f); 
				allstatics.dmove = true;
				fallact = 2;
				dosunSE.PlayOneShot(dosunSE.clip);

				if (allstatics.combo > 0.0f) {
					for(int i=0; i <= allstatics.combo; i++){
						// Each term grows with i·combo, so combo 2 at accel 1 adds 20 + 32 + 44 =
						// 96.
						allstatics.prescr = 20 + (5+Mathf.RoundToInt(allstatics.accel))*i*allstatics.combo + allstatics.prescr;
					}
					GameObject popup = Instantiate (tarimasen);
					popup.transform.SetParent (canvasObject.transform, false);
					allstatics.score = allstatics.score + allstatics.prescr;
					allstatics.timer = allstatics.timer + (Mathf.Round(allstatics.combo*0.1f) * cure) + 1.0f;

				}

				allstatics.combo = 0.0f;

				csys.ShakeStart ();
				yield return new WaitForSeconds (0.1f);
				csys.ShakeStop ();

				yield return new WaitForSeconds (2.0f / allstatics.accel*0.9f);
				fallact = 3;

				yield return new WaitForSeconds (0.5f * allstatics.accel);
				allstatics.prescr = 0;
				yield return new WaitForSeconds (0.5f * allstatics.accel);
		} else if(uso > 40){
				fallact = 0;
				falltime = Random.Range(1.0f,3.0f) + Mathf.RoundToInt(Random.Range(0,13)/10);
				yield return new WaitForSeconds (falltime /(allstatics.accel));
				gogoSE.PlayOneShot(gogoSE.clip);
				csys.ShakeStart ();
				yield return new WaitForSeconds (1.0f / (1.0f+allstatics.accel*0.1f));
				csys.ShakeStop ();
			}
		}
	}
}
