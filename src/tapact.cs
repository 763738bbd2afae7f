/*
 * Pulses a CanvasGroup's alpha from 0 up to 1 and back at 2 per second, about one second per full
 * cycle, and restarts from 0 when enabled.
 */
using UnityEngine;

public class tapact : MonoBehaviour {

	CanvasGroup cvg;

	bool act;
	float alf;

	void Start () {
		cvg=GetComponent <CanvasGroup> ();
	}

	void OnEnable () {
		alf = 0;
	}

	void Update () {
		cvg.alpha = this.alf;
		if (alf >= 1.0f) {
			act = true;
		}
		if (alf <= 0.0f) {
			act = false;
		}

		if (act == true) {
			alf = alf - (2.0f * Time.deltaTime);
		} else if (act == false) {
			alf = alf + (2.0f * Time.deltaTime);
		}

	}
}
