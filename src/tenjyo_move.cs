/*
 * OnEnable resets mover to the origin, hides spa and starts TrapMove, which Unity stops when the
 * object is disabled. Each loop waits a random min to max seconds and shows spa for 0.5 s. It then
 * plays the clip, raises mover to 0.32 and holds it there for 3 s. Finally it shows spa while
 * lowering mover for 1 s, then hides spa. Update turns the fallact state into mover's local y.
 */
using UnityEngine;
using System.Collections;

public class tenjyo_move : MonoBehaviour {
	public GameObject mover;

	public GameObject spa;

	public float yposi;

	int rand;

	public float min;
	public float max;

	public float waittime;

	private int fallact;

	AudioSource aud;


	// Use this for initialization
	void OnEnable () {
		aud=GetComponent<AudioSource>();

		waittime = Random.Range (min,max);

		fallact = 0;

		yposi = 0.0f;
		mover.transform.localPosition = new Vector2 (0f, 0f);
		mover.SetActive (true);
		spa.SetActive (false);
		StartCoroutine ("TrapMove");


	}


	void Update () {
		
		mover.transform.localPosition = new Vector2(0.0f,yposi);
		if (fallact == 0) {
			yposi = 0.0f;
		} else if (fallact == 1) {
			// Rising at 1.28 per second for 0.25 s gains about 0.32, the height that state 2
			// holds.
			yposi = yposi + (0.32f * Time.deltaTime) * 4.0f;
		} else if (fallact == 2) {
			yposi = 0.32f;
		} else if (fallact == 3) {
			// Lowering at 0.32 per second over the 1 s of state 3 brings the height back to
			// roughly 0.
			yposi = yposi -(0.32f * Time.deltaTime);
		}
	
	}


	IEnumerator TrapMove(){

		while (true) {
			waittime = Random.Range (min,max);
			fallact = 0;
			yield return new WaitForSeconds (waittime); 
			spa.SetActive (true);

			yield return new WaitForSeconds (0.5f); 
			spa.SetActive (false);
		aud.PlayOneShot (aud.clip);
			fallact = 1;
			yield return new WaitForSeconds (0.25f); 
			fallact = 2;
			yield return new WaitForSeconds (3.0f); 
				spa.SetActive (true);
			fallact = 3;
			yield return new WaitForSeconds (1.0f); 
			spa.SetActive (false);
		}
	}




}
