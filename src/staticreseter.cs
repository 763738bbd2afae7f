/*
 * Copies the four saved stat levels, keys ste0 to ste3, into allstatics in Awake, so they are in
 * place before any Start in the scene runs.
 */
using UnityEngine;

//リベンジやもう一度あそぶ用
//player呼び出すとなんか駄目だからある意味PlayerPrefsの入れ物を作るだけの簡単なお仕事
public class staticreseter : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		allstatics.agi = PlayerPrefs.GetFloat("ste0");
		allstatics.eng = PlayerPrefs.GetFloat("ste1");
		allstatics.cur = PlayerPrefs.GetFloat("ste2");
		allstatics.luc = PlayerPrefs.GetFloat("ste3");
	}	
}
