/*
 * On T or the tweet button, captures a screenshot, waits one second and shares a message with that
 * image through SocialConnector. The menu message is a fixed invitation. The game message includes
 * the stage depth padded to three digits, e.g. 2 becomes "002". The English game text also adds
 * the rounded score, the speed to one decimal and the floored height. Only word values 1 and 2
 * lead to a share.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

public class tweetsys : MonoBehaviour {

	private string imagePath
	{
		get{
			return Application.persistentDataPath+ "/image.png";
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.T)||CrossPlatformInputManager.GetButtonUp("tweet")){
			StartCoroutine("Share");
			
		}
	}

	IEnumerator Share ()
	{
		Application.CaptureScreenshot ("image.png");
		// The wait gives the capture time to finish before the file is shared.
		yield return new WaitForSeconds (1f);
		if(Application.loadedLevelName=="menu")
		{
			Debug.Log ("menudayo");
			if(allstatics.word==1){
			SocialConnector.Share ("ナゾだらけの遺跡に眠る財宝とは… \n #ルインズラン\n【iOS】https://app.example/ios\n【Android】https://app.example/android", string.Empty, imagePath);
			}else if(allstatics.word==2){
				SocialConnector.Share ("What is a treasure in the ruins full of mystery ... \n #RuinsRun\n【iOS】https://app.example/ios\n【Android】https://app.example/android", string.Empty, imagePath);
			}
		}else if(Application.loadedLevelName=="game")
		{
			Debug.Log ("gamedayo");
			if(allstatics.word==1){
			SocialConnector.Share ("エリア深度:" +(allstatics.diff).ToString("000")+" #ルインズラン\n【iOS】https://app.example/ios\n【Android】https://app.example/android", string.Empty, imagePath);
			}else if(allstatics.word==2){
				SocialConnector.Share ("areadepth:"+(allstatics.diff).ToString("000")+"…"+Mathf.Round(allstatics.score)+"point!"+((Mathf.Round(allstatics.accel*10))/10).ToString("0.0")+"lv\n"+Mathf.FloorToInt(allstatics.takasa)+" \n#RuinsRun\n【iOS】https://app.example/ios\n【Android】https://app.example/android", string.Empty, imagePath);
			}
		}
	
	}
}
