/*
 * Loops a spark pattern: rand+1 one-second pulses, then three 0.2 s flickers, then burst shown for
 * 1 s.
 */
using UnityEngine;
using System.Collections;

public class zimen_spark : MonoBehaviour {

public GameObject spark;
public GameObject burst;
	public int rand;
	float randomwait;

		void OnEnable () {
			// The integer Range excludes its upper bound, so rand is 1–3 here and 1–2 on later
			// loops.
			rand=Random.Range (1,4);
			StartCoroutine ("Sparking");
	}

	IEnumerator Sparking(){

		while (true) {
		burst.SetActive (false);
			for (int i = 0; i <= rand; i++) {
				spark.SetActive (true);
				// Range(1,2) on ints always returns 1.
				randomwait = Random.Range (1, 2);
				yield return new WaitForSeconds (randomwait);
				spark.SetActive (false);
			}

			for (int i = 0; i < 1; i++) {
				for (int j = 0; j < 3; j++) {
					spark.SetActive (true);
					yield return new WaitForSeconds (0.2f);
					spark.SetActive (false);
				}
					
				burst.SetActive (true);
				yield return new WaitForSeconds (1);
				rand=Random.Range (1,3);
			}
		}
		}
}
