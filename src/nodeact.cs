/*
 * Start reads the ButtonHandler on each of three objects and sets their states, naming the equip
 * and equipped states with a shared static number.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.EventSystems;

public class nodeact : MonoBehaviour {
    public ButtonHandler bu, eq, ed;
    public GameObject but, eqn,end;
    public EventTrigger eve;
    GameObject buto;
    int zan;
    public string name;
    public static  int kasanum;
    public PointerEventData even;
	// Use this for initialization
	void Start () {
        bu = but.GetComponent<ButtonHandler>();
        eq = eqn.GetComponent<ButtonHandler>();
        ed = end.GetComponent<ButtonHandler>();
        eve = but.GetComponentInChildren<EventTrigger>();
        // The static number is copied once here, so later changes to kasanum leave this instance's
        // state names unchanged.
        zan = kasanum;
        name = "buy0";
        bu.SetUpState( name);
        eq.SetUpState("equip" + zan);
        ed.SetUpState("equiped" + zan);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
