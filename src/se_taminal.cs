using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class se_taminal : MonoBehaviour {
	//se.clipを指定して、ボタン入力で鳴らす用スクリプト
	public AudioSource buttonSE;

	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
		// One button plays the sound on press and another on release, each with the same clip.
		if (CrossPlatformInputManager.GetButtonDown ("sed")) {
			buttonSE.PlayOneShot (buttonSE.clip);//SEを鳴らす
			Debug.Log ("なってる！");

		}
		if (CrossPlatformInputManager.GetButtonUp ("se")) {
			buttonSE.PlayOneShot (buttonSE.clip);//SEを鳴らす
		
		}

	}
}
