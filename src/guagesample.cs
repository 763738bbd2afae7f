using UnityEngine;
using UnityEngine.UI;

//使わない
public class guagesample : MonoBehaviour {
	Image img;
	float sizer;
	// Use this for initialization
	void OnEnable () {
		img = GetComponent<Image> ();
		img.fillAmount = 0;
		// The fill starts at -0.3 and wraps once it reaches 1.5, so it stays empty or full for
		// part of each cycle.
		sizer = -1 * 0.3f;
	}
	
	// Update is called once per frame
	void Update () {
		img.fillAmount = sizer;
	if (sizer >= 1.5) {	
			sizer = -1*0.3f;
		} else {
			sizer += Time.deltaTime;
		}
	}
}
