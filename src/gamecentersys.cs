using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using GooglePlayGames;

public class gamecentersys : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Activate before Authenticate so that Social calls go to Google Play Games.
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate((bool success) => {
			// succesはtrueかfalse
			// 認証結果が返ってくる
			Debug.Log("login: " + success);
			// The sign-in result is only logged.
			if(success){
				// 認証成功
			} else {
				// 認証失敗
			}
		});
	}
	
	// Update is called once per frame
	void Update () {
		if(CrossPlatformInputManager.GetButtonUp("ranking"))
		{
			Social.ShowLeaderboardUI();
		}
	}
}
