using UnityEngine;
using UnityEngine.Advertisements;
using UnitySampleAssets.CrossPlatformInput;

//コンティニューの広告ボタン用。動画の結果をkokokuに入れる
public class adsact : MonoBehaviour {

	// 0 normal play, 1 failed, 2 skipped, 3 finished: the timer refills.
	public static int kokoku;

	void Update () {
		if (CrossPlatformInputManager.GetButtonUp ("ads")) {
			ShowRewardedAd ();
		}
	}

	void ShowRewardedAd(){
		var options = new ShowOptions { resultCallback = HandleShowResult };
		Advertisement.Show ("rewardedVideo", options);
	}

	void HandleShowResult(ShowResult result){
		switch (result) {
		case ShowResult.Failed:
			kokoku = 1;
			break;
		case ShowResult.Skipped:
			kokoku = 2;
			break;
		case ShowResult.Finished:
			kokoku = 3;
			break;
		}
	}
}
