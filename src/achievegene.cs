/*
 * Builds the achievement screen once at start. For each of the 27 entries it creates a node under
 * the container and fills its condition text from acvDataBase, in one of two languages. It shows
 * saved progress against the target and sets the button from the saved "acv"+index state: 0 is
 * locked, 1 is ready to claim and 2 is already claimed. Only a claimable button gets a click
 * listener, and MyOnClick moves that entry to the claimed state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class achievegene : MonoBehaviour {
	public GameObject ggg;
	public GameObject cont;
	public GameObject node;
	GameObject[] btobj;
	public GameObject coinget;
	acvDataBase acv;
	/// <summary>
	/// Entry count; acv.ach needs at least this many elements or indexing below runs past the list.
	/// </summary>
	int ala=27;
	Image[] spr;
	Text jyo;
	Text no;
	GameObject naibu;
	GameObject tete;
	GameObject nowte;
	Button[] btn;
	ButtonHandler crs;
	public AudioSource se;
	public GameObject subp;
	public Image main;
	public Text mtex;
	public Text hadnum;
	public Sprite ss;
	// Use this for initialization
	void Start () {
		btobj=new GameObject[ala];
		btn=new Button[ala];
		spr=new Image[ala];
		acv=GetComponent<acvDataBase>();
		for(int i=0;i<ala;i++){
			GameObject nadd=Instantiate(node);
			nadd.transform.SetParent(cont.transform,false);
			btobj[i]=nadd;
			naibu=nadd.transform.FindChild("obj").gameObject;
			tete=nadd.transform.FindChild("jyoken").gameObject;
			nowte=nadd.transform.FindChild("now").gameObject;
			spr[i]=naibu.gameObject.GetComponentInChildren<Image>();
			btn[i]=nadd.gameObject.GetComponent<Button>();
			crs=naibu.gameObject.GetComponentInChildren<ButtonHandler>();

			jyo=tete.gameObject.GetComponent<Text>();
			no=nowte.gameObject.GetComponent<Text>();
			if(allstatics.word<=1){
				jyo.text=string.Empty+acv.ach[i].acvjp;
			}else if(allstatics.word>=2){
				jyo.text=string.Empty+acv.ach[i].acvflv;
			}

			int state;
			state=PlayerPrefs.GetInt("acv"+i);
			if(acv.ach[i].int_float==false){
				int k;
				k=PlayerPrefs.GetInt(acv.ach[i].loadname+string.Empty);
				no.text=string.Empty+k+"/"+acv.ach[i].jyoken;
				// Reaching the target lifts a locked entry to claimable in memory only; nothing is
				// saved here, so it is worked out again on every start.
				if(k>=acv.ach[i].jyoken&&state==0){				
					state=1;
				}

			}else if(acv.ach[i].int_float==true){
				float l;
				l=PlayerPrefs.GetFloat(acv.ach[i].loadname+string.Empty);
				// Entries 12 to 14 and 22 show progress and target with one decimal, e.g. 3.25 of
				// 5 shows "3.3/5.0".
				if((12<=i&&i<=14)||i==22){
					no.text=string.Empty+l.ToString("0.0")+"/"+acv.ach[i].jyoken.ToString("0.0");
				}else{
					no.text=string.Empty+l+"/"+acv.ach[i].jyoken;
				}

				if(l>=acv.ach[i].jyoken&&state==0){				
					state=1;
				}

			}
			if(state==0){
				btn[i].interactable=false;
			}else if(state==1){
				// Copy of the loop index so each listener captures its own entry rather than the
				// final value of i.
				int n=i;
				btn[i].onClick.AddListener(()=>{
					MyOnClick(n);
				});
				spr[i].sprite=ss;
				no.color=new Vector4(0.5f,0.5f,1f,1f);
			}else if(state==2){
				btn[i].interactable=false;
					spr[i].sprite=acv.ach[i].toro;
					no.color=new Vector4(0.5f,0.5f,1f,1f);
			}
			// Reorders the nodes by acvID, so display order can differ from list order.
			btobj[i].transform.SetSiblingIndex(acv.ach[i].acvID);


		}
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Claims the reward: adds 30 coins, saves state 2 and the coin total immediately, disables the
	/// button and spawns a coin popup on the node.
	/// </summary>
	void MyOnClick(int index){
		print(index);
		se.PlayOneShot(se.clip);
		allstatics.coin+=30;
		spr[index].sprite=acv.ach[index].toro;
		PlayerPrefs.SetInt("acv"+index,2);
		PlayerPrefs.SetInt("coin",allstatics.coin);
		PlayerPrefs.Save();
		btn[index].interactable=false;
		GameObject popup=Instantiate(coinget);
		popup.transform.SetParent(btobj[index].transform,false);
		Debug.Log("save"+acv.ach[index]);
	}
}
