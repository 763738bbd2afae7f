/*
 * Stores nodeact.kasanum at start; SetUpState then releases the button "buy" plus that stored
 * number, whatever name is passed in.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.EventSystems;

public class btact : MonoBehaviour {

	string index;
	void Start () {
		index=nodeact.kasanum.ToString();
	}

	public void SetUpState(string name)
	{
		name="buy"+index;
		CrossPlatformInputManager.SetButtonUp(name);
	}
}
