/*
 * Destroys this object on the frame the virtual button "buyquit" is released.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.EventSystems;


public class breaktarimasen : MonoBehaviour {

	void Update () {
		if(CrossPlatformInputManager.GetButtonUp("buyquit")){
			Destroy(gameObject);
		}
	}
}
