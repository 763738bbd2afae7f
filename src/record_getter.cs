/*
 * Runs in Awake, ahead of any Start, to set the frame rate and texture quality and to preload
 * saved records into allstatics: the best score, distance and level for each of four difficulties,
 * keys hscr_N, distance_N and level_N, plus the coin total.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

//ここらへんで使うやつをあらかじめ取ってきて、表示させる時間を短くさせることに貢献してる。。。
//まぁ、起動速度はあったほうがいいよねっていう所。
public class record_getter: MonoBehaviour {
	void Awake(){
		adsact.kokoku = 0;
		Application.targetFrameRate = 60;
		// masterTextureLimit drops that many mip levels, so a qua of 3 gives full resolution and 0
		// loads textures at one eighth size; qua is truncated to int.
		QualitySettings.masterTextureLimit = 3-(int)allstatics.qua;
		allstatics.hiscore = PlayerPrefs.GetFloat ("hscr_0");
		allstatics.hiscore1 = PlayerPrefs.GetFloat ("hscr_1");
		allstatics.hiscore2 = PlayerPrefs.GetFloat ("hscr_2");
		allstatics.hiscore3 = PlayerPrefs.GetFloat ("hscr_3");

		allstatics.hitakasa = PlayerPrefs.GetFloat ("distance_0");
		allstatics.hitakasa1 = PlayerPrefs.GetFloat ("distance_1");
		allstatics.hitakasa2 = PlayerPrefs.GetFloat ("distance_2");
		allstatics.hitakasa3 = PlayerPrefs.GetFloat ("distance_3");

		allstatics.hiaccel = PlayerPrefs.GetFloat ("level_0");
		allstatics.hiaccel1 = PlayerPrefs.GetFloat ("level_1");
		allstatics.hiaccel2 = PlayerPrefs.GetFloat ("level_2");
		allstatics.hiaccel3 = PlayerPrefs.GetFloat ("level_3");

		allstatics.coin = PlayerPrefs.GetInt("coin");
	
}
	void Update(){
	}
}
