/*
 * Opens the animator's panel on the onname button and closes it on the offname button, checking
 * both every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class panelmover : MonoBehaviour {
	public string onname;
	public string offname;
	Animator animator;

	// Use this for initialization
	void Start () {
		animator = GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {
		if(CrossPlatformInputManager.GetButtonUp(string.Empty+onname)){
			animator.SetBool("open",true);
		}

		if(CrossPlatformInputManager.GetButtonUp(string.Empty+offname)){
			animator.SetBool("open",false);
		}
	
	}
}
