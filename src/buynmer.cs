using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.EventSystems;

public class buynmer : MonoBehaviour {

	public ButtonHandler bu;
	public GameObject but;
	EventTrigger eve;

	GameObject buto;
	int zan;
	// Use this for initialization
	void Start () {

		// but must carry a ButtonHandler and an EventTrigger.
		bu=but.GetComponent<ButtonHandler>();
		eve=but.GetComponent<EventTrigger>();
		zan=nodeact.kasanum;
		// Always buy0, whatever zan holds.
		bu.SetUpState("buy"+0);


	}
	
	// Update is called once per frame
	void Update () {
	}
}
