using UnityEngine;
using UnityEngine.UI;
using System;
//最初のタイトル画面でログインしているかどうかを判定して、新しい日のログインであったなら5~19coinをランダムで取得するのを担当してる。
public class loginbounus : MonoBehaviour {

	string s;//初期のセーブデータ格納用変数
	string sn;//今日のログイン用変数
	[SerializeField] public Text uoo;//[数]coinGET!と表示されるテキストの格納用
	int logcoin;
	string te;

	Animator animator;

	// Use this for initialization
	void Start () {
		animator = GetComponent (typeof(Animator)) as Animator;
		if (allstatics.word <= 1) {
			te = "コイン";
		} else if (allstatics.word == 2) {
			te = "coin";
		}
		// The login key holds the last rewarded day as the string DateTime.Today.ToString()
		// produced.
		s = PlayerPrefs.GetString ("login");//保存してあるログイン時間を表示する用に一度取ってくる
		sn = DateTime.Today.ToString ();//今日の日付を取ってくる
		Debug.Log (sn);
		// This is a plain string comparison, so any change in the date string format also counts
		// as a new day.
		if (s != sn) {//今日取ってきた時間と、セーブしてる時間が同じかどうか調べてる。
			animator.SetBool("open",true);//違ったら表示する
			Debug.Log ("login!");
			// Random.Range for ints excludes its upper bound, so the result is from 5 to 19.
			logcoin = UnityEngine.Random.Range (5, 20);//５から１９でランダムで取得
			uoo.text = string.Empty + logcoin.ToString ()+te+"GET!";
			// The stored coin count is reloaded first so the bonus is added to the saved total.
			allstatics.coin = PlayerPrefs.GetInt("coin");//所持金変数を入れたPlayerPrefsの値のコインを取ってくる
			allstatics.coin += logcoin;//取得したコインを足す
			PlayerPrefs.SetString ("login", sn);//ログインだよーってセーブデータ変更
			PlayerPrefs.SetInt("coin",allstatics.coin);//所持金も変えとくからね
			PlayerPrefs.Save();
		} else {//s == snのとき//同じだったら削除しちまう
			// If the day was already rewarded, the popup object is removed and nothing is granted.
			Destroy (gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
