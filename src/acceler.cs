using UnityEngine;
using UnityEngine.UI;

public class acceler : MonoBehaviour {
	public Text tgage;
	float roundacl;

	// Use this for initialization
	void Start () {
		allstatics.accel=1;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rounds to one decimal; the ".0" format drops the leading zero below 1, so 0.5 shows
		// "x.5".
		roundacl=(Mathf.Round(allstatics.accel*10))/10;
		tgage.text="x"+roundacl.ToString(".0");
	
	}
}
