/*
 * Cycles the Image through sss[0] to sss[counter], waittime apart, restarting the cycle on each
 * enable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class uiimgact : MonoBehaviour {

	public Sprite[] sss;

	Image img;

	public float waittime;
	public int counter;

	void OnEnable () {
		img = GetComponent<Image> ();

		StartCoroutine ("ImageTenmetsu");

	}

	IEnumerator ImageTenmetsu(){
		while (true) {
			// The loop is inclusive, so counter must be below sss.Length.
			for (int i = 0; i <= counter; i++) {
				img.sprite = sss [i];
				yield return new WaitForSeconds (waittime);
			}
		}
	}
}
