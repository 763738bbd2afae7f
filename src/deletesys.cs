/*
 * Walks the player through a chain of confirmation messages before erasing all save data. Each
 * release of the "del2" button advances the shared counter allstatics.dcounter, and Texter picks
 * the message for that count every frame, in Japanese when allstatics.word is 1 or less and in
 * English when it is 2. At count 6 it calls PlayerPrefs.DeleteAll.
 */
using UnityEngine;
using System.Runtime.CompilerServices;
using UnityEngine.UI;
using UnityEngine.Sprites;
using UnitySampleAssets.CrossPlatformInput;

//選択数でなんかメッセージ表示を変えながら余裕で確認してくる。
public class deletesys : MonoBehaviour {
	int counter;
	public Text te;

	// Use this for initialization
	void OnEnable () {
		// Resetting on enable means reopening the panel restarts the chain from the first message.
		allstatics.dcounter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (CrossPlatformInputManager.GetButtonUp ("del2")) {
			allstatics.dcounter ++;
		}
		Texter();
	}
	void Texter(){
		if (allstatics.word <= 1) {
			if (allstatics.dcounter == 0) {
				te.text = "データをけしますか?";
			} else if (allstatics.dcounter == 1) {
				te.text = "ほんとにけしますか?";
			} else if (allstatics.dcounter == 2) {
				te.text = "え?";
			} else if (allstatics.dcounter == 3) {
				te.text = "こうかいしませんね?";
			} else if (allstatics.dcounter == 4) {
				te.text = "わかりました...";
			} else if (allstatics.dcounter == 5) {
				te.text = "これがさいごです...";
			} else if (allstatics.dcounter == 6) {
				te.text = "さくじょしました.";
				// Texter runs every frame, so this call repeats each frame while the counter stays
				// at 6; at 7 or more no branch matches and the last text stays.
				PlayerPrefs.DeleteAll ();
			}
		} else if (allstatics.word == 2) {
			if (allstatics.dcounter == 0) {
				te.text = "Do you want to delete save data?";
			} else if (allstatics.dcounter == 1) {
				te.text = "Really?";
			} else if (allstatics.dcounter == 2) {
				te.text = "What?";
			} else if (allstatics.dcounter == 3) {
				te.text = "It's not regret?";
			} else if (allstatics.dcounter == 4) {
				te.text = "Understood.";
			} else if (allstatics.dcounter == 5) {
				te.text = "This is the last notice.";
			} else if (allstatics.dcounter == 6) {
				te.text = "deleted.";
				PlayerPrefs.DeleteAll ();
			}
		}
	}
}
