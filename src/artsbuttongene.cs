/*
 * Builds the collection screen's grid of 132 entries at startup and shows one entry's details when
 * its button is clicked. Start takes the artsDatabase on the same object, instantiates node under
 * cont once per index, loads that index's owned count from PlayerPrefs into the database entry,
 * and shows the icon only when at least one is owned. Each button's listener passes its index to
 * MyOnClick, which fills main, mtex, rar and hadnum from the same entry, or shows a placeholder
 * when none are owned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

//図鑑に使う奴
public class artsbuttongene : MonoBehaviour{

	public GameObject ggg;
	public GameObject cont;
	public GameObject node;
	artsDatabase adb;
	Image spr;
	GameObject naibu;
	Button btn;
	ButtonHandler crs;
	public AudioSource se;
	public GameObject subp;
	public Image main;//やじるし？あまり覚えてないけど、かりいれる→やじるし→大きい絵
	public Text mtex;//名前
	public Text hadnum;//保有数
	public Text rar;//レアリティ
	string raress;//レアリティの分
	public Sprite ss;



	void Start () {
		//複数枚ボタンを作っていくよってだけね？
		adb = GetComponent<artsDatabase> ();
		// The bound of 132 must not exceed the length of adb.arts, since i indexes it directly.
		for(int i=0;i<132;i++){
			GameObject nadd = Instantiate (node);//nodeを生成して取ってきて
			nadd.transform.SetParent (cont.transform, false);//生成した物の親を選択して設定
			naibu = nadd.transform.FindChild ("img").gameObject;
			spr = naibu.gameObject.GetComponentInChildren<Image> ();//生成したやつの子オブジェの画像、canvasGの値を読み込む
			btn = nadd.gameObject.GetComponent<Button> ();
			crs =  naibu.gameObject.GetComponentInChildren<ButtonHandler> ();
			// A missing key reads as 0, so that entry keeps the node's default image.
			adb.arts [i].artshad = PlayerPrefs.GetInt ("arts"+i);
			if (adb.arts [i].artshad >= 1) {
				spr.sprite = adb.arts [i].artsIcon;//atrsDBのスプライトの3変数を取ってきて、tstのimageスプライトに代入
			}
			// Copying into a local gives each lambda its own index; capturing i would hand every
			// button the loop's final value, 132.
			int ins = i;
			btn.onClick.AddListener (() => MyOnClick (ins));
		}
	}
	
	void Update () {
		
	}
	void MyOnClick(int index){//ボタンを押したことで外側に技の情報が出る
			print (index);
		se.PlayOneShot (se.clip);//SEを鳴らす
		if (adb.arts [index].artshad >= 1) {
			main.sprite = adb.arts [index].artsIcon;
			mtex.text = adb.arts [index].artsName;
			// Rarities 1 to 3 map to one to three ¥ marks; any other value leaves raress as the
			// previous click set it.
			if (adb.arts [index].rarity == 1) {
				raress = "¥";
			} else if (adb.arts [index].rarity == 2) {
				raress = "¥¥";
			} else if (adb.arts [index].rarity == 3) {
				raress = "¥¥¥";
			}
			rar.text = "rarity : " + raress;
		} else if (adb.arts [index].artshad < 1) {
			main.sprite = ss;
			mtex.text = "none";
			raress = "-";
		}
		// Set again after both branches so the "-" of an unowned entry is also shown.
		rar.text = "rarity : " + raress;
		hadnum.text = "x" + adb.arts [index].artshad;
	}
}
