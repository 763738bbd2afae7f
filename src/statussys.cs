/*
 * Runs a shop where coins buy upgrades to four stats saved under PlayerPrefs keys ste0 to ste3,
 * capped at 20 for the first and 25 for the others. Enabling loads the stats and coins and runs
 * Owabi while the owap field is 0. Each frame acter records the released stat button in actnum. A
 * release of "ste" then opens the purchase panel through CanBuyact, which sets the price ne and a
 * pending increase in zantei, or spawns the tarimasen popup when the price exceeds the coins.
 * "steup" pays and saves, "ste_close" clears the pending increases, and gauges, prices and MAX
 * labels are redrawn from status.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using Random = UnityEngine.Random;

//動作はstatusのオンオフで初期化＆セーブが行われて動作する。
public class statussys : MonoBehaviour {
	public Text steflv;//値段の説明用テキスト
	public Text nedan;//値段が書かれたテキスト
	public RectTransform[] guage;//ステータスに対応した表示ゲージ
	string sfl;//値段の説明用テキストに入る言語別配列
	int ne;//選択したステータスの値段のテキスト
	int pastcoin;//現在の所持数の保存用変数
	public Text[] stene;//ステータス達ごとに現在の価格を示す為のtext
	int actnum;//ステータスボタンごとに変える為の切り替え用変数
	public GameObject[] btns;//ステータスボタンのやつ
	public Button[] btlc;//真ん中のボタンを押させたり止まらせたり
	public GameObject capnl;//移動するやつと色が変わるやつ
	Animator cani;
	public GameObject tarimasen;
	public Button buybtn;
	int owap;
	/// <summary>
	/// Indexed like the ste keys and the buttons in acter: 0 agi, 1 eng, 2 cur, 3 luc.
	/// </summary>
	float[] status = new float[4]; //ステータス配列
	/// <summary>
	/// CanBuyact sets an entry to 1; a purchase adds it to status and clears it.
	/// </summary>
	float[] zantei = new float[4];//値段設定配列
	/// <summary>
	/// Recomputed every frame as (level + 1) × 5, so level 4 costs 25.
	/// </summary>
	int[] nowne = new int[4]; //ステータスの現在価値用配列
	// Use this for initialization
	void Start () {
		cani = capnl.gameObject.GetComponent (typeof(Animator)) as Animator;
		actnum = 0;
		owap = PlayerPrefs.GetInt ("owap");
	}
	
	void OnEnable () {// statusに保存済みの能力値を入れていく
		status[0] = PlayerPrefs.GetFloat("ste0");
		status[1] = PlayerPrefs.GetFloat("ste1");
		status[2] = PlayerPrefs.GetFloat("ste2");
		status[3] = PlayerPrefs.GetFloat("ste3");
		allstatics.coin = PlayerPrefs.GetInt("coin");
		pastcoin = allstatics.coin;
		// The buy button stays disabled until CanBuyact enables it.
		buybtn.interactable = false;
		if (owap == 0) {
			Owabi ();
		}
		}
	
	// Update is called once per frame
	void Update () {
//以降は、ステータスの値に対応させて、適切にゲージを伸ばしていく


		guage [0].offsetMax = new Vector2(-70+(70*(status [0] / 20.0f)),0);
		
		// Each gauge runs from -70 at level 0 to 0 at the cap; stat 0 is scaled by 20, the others
		// by 25, so level 10 of 25 gives -70 + 28 = -42.
		guage [1].offsetMax = new Vector2(-70+(70*(status [1] / 25.0f)),0);
		
		guage [2].offsetMax = new Vector2(-70+(70*(status [2] / 25.0f)),0);
		
		guage [3].offsetMax = new Vector2(-70+(70*(status [3] / 25.0f)),0);
		// acter runs first so that, when a stat button and "ste" are released in the same frame,
		// actnum already names that stat for the price check.
		acter ();
		//ボタンごとに振る舞いをぶっちぎらないように切り替えるactnumの変数を変更。値上げをする前に、所持金で買えるか買えないかを判定しつつ値段を引っ張ってくる
		if (CrossPlatformInputManager.GetButtonUp ("ste")) {
			// When coins fall short of the selected price, Notact shows the popup instead.
			if (nowne[actnum] <= allstatics.coin && allstatics.coin > 0) {
				CanBuyact ();		
				cani.SetBool ("open", true);
			} else if(nowne[actnum] > allstatics.coin){
				Notact ();
			} 
		}
		//上げるというボタンを押すと、所持金からそのステータスの値段を出して、払ったと同時にステータスも値を上げた数だけ伸ばしていく(ゲージとは別に)
//最大値制限があるので、最大値以上には絶対に伸びない
		if (CrossPlatformInputManager.GetButtonUp ("steup")) { 
			// Charges ne from the last CanBuyact call, applies that stat's pending increase, and
			// saves coins and the stat at once.
			allstatics.coin -= ne;
			status[actnum] += zantei [actnum];

			PlayerPrefs.SetInt("coin",allstatics.coin);
			PlayerPrefs.SetFloat ("ste"+actnum, status [actnum]);
			PlayerPrefs.Save ();

			// Clearing the pending amount and closing the panel ends this purchase.
			zantei [actnum] = 0;
			cani.SetBool ("open", false);
			buybtn.interactable = false;
		} else if (CrossPlatformInputManager.GetButtonUp ("ste_close")) {//値上げするときに決めた値段たちをキャンセルする用
			// Cancelling clears every stat's pending increase, not only the selected one.
			for (int i = 0; i <= 3; i++) {
				zantei [i] = 0;
			}
			cani.SetBool ("open", false);
			buybtn.interactable = false;
		}
		//説明用のtextとかね
		if (allstatics.word <=1) {
			steflv.text = sfl + "をUPする?";
		} else if (allstatics.word == 2) {
			steflv.text = "Increase the "+sfl+" ?";
		}
		nedan.text = ":" + ne;
	
		
		// Examples: level 0 costs 5, level 19 costs 100.
		nowne [0] = (int)(status [0]+1)*5;	
		nowne [1] = (int)(status [1]+1)*5;
		nowne [2] = (int)(status [2]+1)*5;
		nowne [3] = (int)(status [3]+1)*5;
//上限を超えたら上限に戻して、ボタンを止めてMAXと表示する
		if(status[0]>=20){
			// A level at or past the cap is clamped here in memory, its button disabled and its
			// price shown as MAX.
			status[0] = 20;
			btlc[0].interactable = false;
			stene[0].text = ":MAX";
		}else {
			stene[0].text = ":"+nowne[0];
		}
		

		if(status[1]>=25){
			status[1] = 25;
			btlc[1].interactable = false;
			stene[1].text = ":MAX";
		}else {
			stene[1].text = ":"+nowne[1];
		}	
	
	
		if(status[2]>=25){
			status[2] = 25;
			btlc[2].interactable = false;
			stene[2].text = ":MAX";
		}else {
			stene[2].text = ":"+nowne[2];
		}	


		if(status[3]>=25){
			status[3] = 25;
			btlc[3].interactable = false;
			stene[3].text = ":MAX";
		}else {
			stene[3].text = ":"+nowne[3];
		}	
	
}

/// <summary>
/// Sets the label, a pending +1 and the price for whichever stat button was released in the same
/// frame; if none matched, sfl, ne and zantei keep their earlier values.
/// </summary>
void CanBuyact(){
	buybtn.interactable = true;
		if (allstatics.word <= 1) {
			if (CrossPlatformInputManager.GetButtonUp ("agi")) {
				sfl = "すばやさ";//ステータスごとに文が変わる
				zantei [0]=1;
			ne = (int)(status [0] + 1)*5;//現在価値に基づいて数値を増やしていく
				} else if (CrossPlatformInputManager.GetButtonUp ("eng")) {
				sfl = "エネルギー";
				zantei [1]=1;
				ne = (int)(status [1] + 1)*5;
			} else if (CrossPlatformInputManager.GetButtonUp ("cur")) {
				sfl = "かいふくち";
				zantei [2]=1;
				ne = (int)(status [2] + 1)*5;
			} else if (CrossPlatformInputManager.GetButtonUp ("luc")) {
				sfl = "うんのよさ";
				zantei [3]=1;
				ne = (int)(status [3] + 1)*5;
			}	
		} else if (allstatics.word == 2) {
			if (CrossPlatformInputManager.GetButtonUp ("agi")) {
				sfl = "Agility";//ステータスごとに文が変わる
				zantei [0]=1;
				ne = (int)(status [0] + 1)*5;//現在価値に基づいて数値を増やしていく
			} else if (CrossPlatformInputManager.GetButtonUp ("eng")) {
				sfl = "Energy";
				zantei [1]=1;
				ne = (int)(status [1] + 1)*5;
			} else if (CrossPlatformInputManager.GetButtonUp ("cur")) {
				sfl = "Cure";
				zantei [2]=1;
				ne = (int)(status [2] + 1)*5;
			} else if (CrossPlatformInputManager.GetButtonUp ("luc")) {
				sfl = "Luck";
				zantei [3]=1;
				ne = (int)(status [3] + 1)*5;
			}	
		}
}

	/// <summary>
	/// The popup is parented to the button of the stat in actnum.
	/// </summary>
	void Notact(){//持ち金が値段以下が出された場合におかね足りてねぇっすよ！操作が表示される
		GameObject popup = Instantiate (tarimasen);
		popup.transform.SetParent (btns[actnum].transform, false);
	}

	void acter(){//ステータスボタンごとに動作してるよぉ〜、だから動作ごとに値段（現在値）が変動する
		if (CrossPlatformInputManager.GetButtonUp ("agi")) {
			actnum = 0;
		} else if (CrossPlatformInputManager.GetButtonUp ("eng")) {
			actnum = 1;
		} else if (CrossPlatformInputManager.GetButtonUp ("cur")) {
			actnum = 2;
		} else if (CrossPlatformInputManager.GetButtonUp ("luc")) {
			actnum = 3;
		}
	}

	/// <summary>
	/// For each stat saved above its cap, refunds coins for every whole level over the cap and
	/// saves the capped level. Excess level i, counting from 0, returns 100 + 5i for the first stat
	/// and 125 + 5i for the others, so stat 0 saved at 23 gives 100 + 105 + 110 = 315. status
	/// itself is clamped later in Update.
	/// </summary>
	void Owabi(){
		if (status [0] > 20) {
		for(int i=0;i<(int)(status [0] - 20);i++){
		allstatics.coin += 100+5*i;
		}
		PlayerPrefs.SetInt ("coin", allstatics.coin);
		PlayerPrefs.SetFloat("ste"+0,20);
		}if (status [1] > 25) {
			for(int i=0;i<(int)(status [1] - 25);i++){
				allstatics.coin += 125+5*i;
			}
			PlayerPrefs.SetInt ("coin", allstatics.coin);
			PlayerPrefs.SetFloat("ste"+1,25);
		}if (status [2] > 25) {
			for(int i=0;i<(int)(status [2] - 25);i++){
				allstatics.coin += 125+5*i;
			}
			PlayerPrefs.SetInt ("coin", allstatics.coin);
			PlayerPrefs.SetFloat("ste"+2,25);
		}if (status [3] > 25) {
			for(int i=0;i<(int)(status [3] - 25);i++){
				allstatics.coin += 125+5*i;
			}
			PlayerPrefs.SetInt ("coin", allstatics.coin);
			PlayerPrefs.SetFloat("ste"+3,25);
		}
		// Once owap is read back as 1, this refund is skipped.
		PlayerPrefs.SetInt ("owap", 1);
		owap = 1;
		PlayerPrefs.Save ();
	}
}
