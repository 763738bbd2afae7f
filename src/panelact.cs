/*
 * Opens the confirm panel when menu or retry is pressed during a run and closes it on "no". It
 * sets the prompt from ss in Japanese when word is at most 1, or from seng in English when word is
 * 2; index 0 is for menu and 1 is for retry.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class panelact : MonoBehaviour {

	Animator animator;
	public Text[] texs;
	public string[] ss;
	public string[] seng;

	// Use this for initialization
	void Start () {
		animator = GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {
		if(CrossPlatformInputManager.GetButtonUp("no")){
			animator.SetBool("open",false);
		}

		if(allstatics.timer>0&&CrossPlatformInputManager.GetButtonUp("menu"))
		{
			
			animator.SetBool("open",true);
			if(allstatics.word<=1){
			texs[0].text=ss[0];
			}else if(allstatics.word==2){
				texs[0].text=seng[0];
			}
		}

		if(allstatics.timer>0&&CrossPlatformInputManager.GetButtonUp("retry")){
			
			animator.SetBool("open",true);
			if(allstatics.word<=1){
			texs[0].text=ss[1];
			}else if(allstatics.word==2){
				texs[0].text=seng[1];
			}
		}
	
	}
}
