/*
 * Shows the element at y -1.5 only while both flags are true and at y 1 otherwise; PosiChanger and
 * PosiChanger2 set the two flags separately.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class button_downer : MonoBehaviour
{
	RectTransform trans;
	float ooo;
	RectTransformUtility re;
	bool ichi;
	bool ni;

	// Use this for initialization
	void Start ()
	{
		ooo = 1;
		trans = GetComponent<RectTransform>();

	}
	
	// Update is called once per frame
	void Update ()
	{	
		if (ichi == true && ni == true) {
		
			trans.localPosition = new Vector3 (0, -1.5f, 0);

		} else {
		
			trans.localPosition = new Vector3 (0, 1, 0);
		}

	}

	public void PosiChanger(bool dow){
	
		ichi = dow;
	}
	public void PosiChanger2(bool dow){
	
		ni = dow;
	}
	
}
