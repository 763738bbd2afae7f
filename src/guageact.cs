/*
 * Each frame, measures the distance from allstatics.vec to the tage object and uses it to pull in
 * the bar's right edge and to shift its color from cyan toward a pale red.
 */
using UnityEngine;
using UnityEngine.UI;

public class guageact : MonoBehaviour {
	public GameObject tage;
	public Button btn;
	RectTransform rct;
	public float dis;
	Image img;
	// Use this for initialization
	void Start () {
		rct = GetComponent<RectTransform> ();
		img = GetComponent<Image> ();
		dis = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (rct.offsetMax.x >0) {
			rct.offsetMax = new Vector2 (0, 0);
		} else if (rct.offsetMax.x <= 0) {
			// Uses the distance left from the previous frame: 120 units per unit of distance, so
			// 0.5 pulls the right edge in by 60. A positive offset is snapped back to 0.
			rct.offsetMax = new Vector2 (dis*-120, 0);
			dis = Vector2.Distance (allstatics.vec, tage.transform.position);
		}
		dis = Vector2.Distance (allstatics.vec, tage.transform.position);
		// At distance 0 the color is (0, 1, 1); at 0.32 it is (1, 0.5, 0.5).
		img.color = new Vector4 (0 + (dis / 0.32f), 1 - ((dis / 0.32f)*0.5f), 1- ((dis / 0.32f)*0.5f), 1);
	}
}
