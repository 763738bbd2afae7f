/*
 * Loads the records for the current difficulty on wake and writes a finished run's results when
 * Saver is called. Awake copies the stored bests for allstatics.diff into oldscr, picks that
 * difficulty's three leaderboard ids from ssss, and copies each arts index's owned count into
 * hadbox while zeroing karibox. Saver sends an analytics event and adds this run's coins, distance
 * and play count. It shows an icon under cont for each index gained and adds the gain to its
 * stored count, then saves and reports any score, distance or level that matches or beats the old
 * best.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.UI;

//ゲームオーバーのタイミングでセーブが行われる
public class record_saver : MonoBehaviour {
	/// <summary>
	/// Cleared at the end of Saver, so later calls do nothing until the object wakes again.
	/// </summary>
	bool saver = true;

	string scrs;
	string tkss;
	string accs;
	int alldis;
	int pnum;
	artsDatabase adb;
	public GameObject cont;
	public GameObject node;
	public GameObject nashi;
	/// <summary>
	/// Indices 0–2 hold the score ids, 3–5 the distance ids and 6–8 the level ids for difficulties
	/// 0–2; 9–11 hold score, distance and level for difficulty 3, so twelve entries are needed.
	/// </summary>
	public string[] ssss;//0,1,2,3,4,5,6,7,8にスコア、距離、速度（レベル）
	string andscr;
	string anddis;
	string andlvl;
	int agnum;
	int pagn;
	Image spr;
	GameObject naibu;
	/// <summary>
	/// Holds the current difficulty's saved score, distance and level, in that order, for the
	/// best-record checks in Saver.
	/// </summary>
	float[] oldscr = new float[3]; 

	void Awake(){
		saver = true;
		allstatics.coin = PlayerPrefs.GetInt("coin");
		if (allstatics.diff == 0) {//難易度ごとに変更する様に1個ずつ用意した用意した
			allstatics.hiscore = PlayerPrefs.GetFloat ("hscr_0");
			allstatics.hitakasa = PlayerPrefs.GetFloat ("distance_0");
			allstatics.hiaccel = PlayerPrefs.GetFloat ("level_0");
			oldscr [0] = allstatics.hiscore;
			oldscr [1] = allstatics.hitakasa;
			oldscr [2] = allstatics.hiaccel;
			andscr = ssss [0];
			anddis = ssss [3];
			andlvl = ssss [6];
		} else if (allstatics.diff == 1) {
			allstatics.hiscore1 = PlayerPrefs.GetFloat ("hscr_1");
			allstatics.hitakasa1 = PlayerPrefs.GetFloat ("distance_1");
			allstatics.hiaccel1 = PlayerPrefs.GetFloat ("level_1");
			oldscr [0] = allstatics.hiscore1;
			oldscr [1] = allstatics.hitakasa1;
			oldscr [2] = allstatics.hiaccel1;
			andscr = ssss [1];
			anddis = ssss [4];
			andlvl = ssss [7];
		} else if (allstatics.diff == 2) {
			allstatics.hiscore2 = PlayerPrefs.GetFloat ("hscr_2");
			allstatics.hitakasa2 = PlayerPrefs.GetFloat ("distance_2");
			allstatics.hiaccel2 = PlayerPrefs.GetFloat ("level_2");
			oldscr [0] = allstatics.hiscore2;
			oldscr [1] = allstatics.hitakasa2;
			oldscr [2] = allstatics.hiaccel2;
			andscr = ssss [2];
			anddis = ssss [5];
			andlvl = ssss [8];
		} else if (allstatics.diff == 3) {
			allstatics.hiscore3 = PlayerPrefs.GetFloat ("hscr_3");
			allstatics.hitakasa3 = PlayerPrefs.GetFloat ("distance_3");
			allstatics.hiaccel3 = PlayerPrefs.GetFloat ("level_3");
			oldscr[0] = allstatics.hiscore3;
			oldscr[1] = allstatics.hitakasa3;
			oldscr[2] = allstatics.hiaccel3;
			andscr = ssss [9];
			anddis = ssss [10];
			andlvl = ssss [11];
		}
		// Built from the same diff as the reads above, e.g. diff 2 gives hscr_2, distance_2 and
		// level_2.
		scrs = "hscr_" + allstatics.diff;
		tkss = "distance_" + allstatics.diff;
		accs = "level_" + allstatics.diff;
		pnum = PlayerPrefs.GetInt ("pnum");
		pagn = PlayerPrefs.GetInt ("pagn");
		alldis = PlayerPrefs.GetInt ("alldis");
		// With hadbox holding the count at wake and karibox starting at 0, the value Saver writes
		// is the saved count plus this run's gain.
		for (int i = 0; i < 132; i++) {
			allstatics.hadbox [i] = PlayerPrefs.GetInt ("arts" + i);
			allstatics.karibox [i] = 0;
		}
	}
	public void Saver(){
		if (saver) {
			adb = GetComponent<artsDatabase> ();

			// The loop body runs exactly once.
			for (int i = 1; i <= 1; i++) {
				// The event name carries the difficulty, e.g. "gameOver_area:1"; score and
				// distance are floored, and level is sent as it stands.
				string custom_data_name = "gameOver_area:" + allstatics.diff;
				int ii;
				GameObject nadd;
				Dictionary<string, object> parameters = new Dictionary<string, object> ();
				parameters.Add ("score", Mathf.FloorToInt (allstatics.score));
				parameters.Add ("distance", Mathf.FloorToInt (allstatics.takasa));
				parameters.Add ("level", allstatics.accel);
				parameters.Add ("getcoin", allstatics.zancoin);
				Analytics.CustomEvent (custom_data_name, parameters);

				// Stores allstatics.coin plus this run's zancoin; allstatics.coin itself is not
				// changed here.
				PlayerPrefs.SetInt ("coin", (allstatics.coin + allstatics.zancoin));
				PlayerPrefs.SetInt ("alldis", (alldis+Mathf.FloorToInt (allstatics.takasa)));
				PlayerPrefs.SetInt ("pnum", (pnum+1));
				for (ii = 0; ii < 132; ii++) {
					if (allstatics.karibox [ii] >= 1) {
						Debug.Log (("id" + ii + " " + allstatics.karibox [ii]));
						nadd = Instantiate (node);//nodeを生成して取ってきて
						nadd.transform.SetParent (cont.transform, false);//生成した物の親を選択して設定
						naibu = nadd.transform.FindChild ("img").gameObject;
						spr = naibu.gameObject.GetComponent<Image> ();//生成したやつの子オブジェの画像、canvasGの値を読み込む
						spr.sprite = adb.arts [ii].artsIcon;//atrsDBのスプライトの3変数を取ってきて、tstのimageスプライトに代入

						PlayerPrefs.SetInt ("arts"+ii,allstatics.hadbox[ii] +allstatics.karibox[ii]);
						agnum += allstatics.karibox [ii];
						// nashi stays active only when no index had a gain this run.
						nashi.SetActive (false);
					}
				}
				// agnum totals the items gained in this run; pagn keeps the largest such total
				// seen.
				if(pagn<agnum){PlayerPrefs.SetInt ("pagn", agnum);}//前回の値を超えたときだけセーブする
				// The <= test means a tie also rewrites and reports. The score is stored rounded,
				// e.g. 1234.6 becomes 1235; distance and level are stored as they are, and all
				// three are reported rounded to int.
				if (oldscr [0] <= allstatics.score) {
					PlayerPrefs.SetFloat (scrs, Mathf.Round(allstatics.score));
					Debug.Log ("saved");
					Social.ReportScore ((int)Mathf.Round (allstatics.score), andscr, success => {
					});
				}
				if(oldscr[1] <= allstatics.takasa){
					PlayerPrefs.SetFloat(tkss, allstatics.takasa);
					Social.ReportScore ((int)Mathf.Round (allstatics.takasa), anddis, success => {
					});
				}
				if(oldscr[2] <= allstatics.accel){
					PlayerPrefs.SetFloat(accs, allstatics.accel);
					Social.ReportScore ((int)Mathf.Round (allstatics.accel), andlvl, success => {
					});
				}
				
				// One Save flushes all the writes above.
				PlayerPrefs.Save ();
			}			
			saver = false;
			Debug.Log ("saved");
		}

	}
}
