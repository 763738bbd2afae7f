/*
 * Static fields that every script reads and writes as shared game state; the component does
 * nothing in Start or Update.
 */
using UnityEngine;

public class allstatics : MonoBehaviour {


	/// <summary>
	/// back_fliper, back_swaper and zimen_swaper split takasa into bands of width swpp and choose a
	/// flip or sprite by whether the band number is odd.
	/// </summary>
	public static float takasa;
	public static float hitakasa,hitakasa1,hitakasa2,hitakasa3; 
	public static float prescr;
	public static float score;
	public static float hiscore,hiscore1,hiscore2,hiscore3; 
	public static float wlknum;

	//ぜきひび補充の情報
	public static float timer;
	public static float accel;
	public static float subacl;//速度正味ダウン
	public static float hiaccel;
	public static float hiaccel1,hiaccel2,hiaccel3; 

	//難易度のサポート用
	public static int diff;
	public static int dftopn;

	//連打操作用の部分
	public static float ctime;
	public static float combo;
	public static float precmb;

	//BGMボリューム範囲の調整用
	public static float bgmmax;
	public static float semax;

	//画質設定用
	public static float qua; //高画質で1

	//データベース呼び出し用
	public static int dcounter;

	//軽量化用
	public static int karui;
	/// <summary>
	/// Both arrays have 132 slots, indexed 0 to 131, and start zero-filled.
	/// </summary>
	public static int[] karibox=new int[132];
	public static int[] hadbox=new int[132];

	//用語用
	public static int word;

	//パラメータボーナス
	public static float agi;
	public static float eng;
	public static float cur;
	public static float luc;

	//コイン計算系
	public static int zancoin;
	public static int coin;

	//装備数調整
	public static int lvnum;

	//回遊具合の調整
	public static float tentime;

	//カメラ回転の調整用
	public static int camshake;

	//バトル用
	public static int bnum;
	public static int das;


	//プレイヤー入力用の部分
	public static bool jump;
	public static bool fall;
	public static Vector3 posi;
	public static bool dmove;
	public static Vector3 vec;
	public static bool over;
	public static bool awaker;
	public static float cggnum;
	public static float boxnum;
	public static bool cgact;
	public static bool bxact;

	//交易所用の物
	public static int boxpnt;

	//攻撃ハンマー用
	public static int adcounter;


	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
