/*
 * Steps a tutorial animation: "next" advances counter into actnum, "migi" and "hidari" move css
 * into setunum, and holding the mouse plays it at double speed. AnimatorStoper resets actnum to -1
 * and pauses the game with timeScale 0, and AnimatorStarter resumes it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class tutorialsys : MonoBehaviour {
	Animator animator;

	int counter;
	int css;

	public Text tex;

	public GameObject[] btns;

	void Start () {
		animator = GetComponent(typeof(Animator)) as Animator;
		counter = -2;
		css = 0;
	}

	void Update () {

		if (Input.GetMouseButton (0)) {
			animator.speed = 2.0f;
		} else {
			animator.speed = 1.0f;
		}

		if (CrossPlatformInputManager.GetButtonUp ("next")) {
			counter++;
			animator.SetInteger ("actnum", counter);
		}

		if (CrossPlatformInputManager.GetButtonUp ("migi")) {
			css = css+1;
			animator.SetInteger ("setunum", css);
		}
		if (CrossPlatformInputManager.GetButtonUp ("hidari")) {
			css = css-1;
			animator.SetInteger ("setunum", css);
		}

		// At counter 3 only the label changes; otherwise button visibility follows css.
		if(counter == 3){
			tex.text="next";
		} else if (css == 0) {
			btns [0].SetActive (false);
			btns [1].SetActive (true);
		} else if(css == 1){
			btns [0].SetActive (true);
		}

	}

	void AnimatorStarter(){
		Time.timeScale = 1.0f;
	}

	void AnimatorStoper(){
		counter = -1;
		animator.SetInteger ("actnum", counter);
		Time.timeScale = 0.0f;
	}

	}
