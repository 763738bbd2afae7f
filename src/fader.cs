/*
 * Handles scene changes from the menu and game scenes. On the menu it unlocks stages by comparing
 * thresholds with saved high scores, then starts a stage or shows a how-to-unlock popup. In the
 * game, menu or retry while the timer runs first needs an "ok" confirm, tracked in acter, and "no"
 * cancels. After the timer ends, either button acts at once. Menuact and Gameact set the
 * animator's touch flag, wait one second and then load the scene.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fader : MonoBehaviour {

	Animator animator;
	public GameObject panel;
	Animator anim;
	int acter;
	public GameObject sdt;
	public GameObject[] lockicon;
	public Image[] stgback;
	public float[] unlockpt;
	public GameObject tarimasen;
	public GameObject btns;
	public string[] sss;
	public AdMobManger adm;
	Text te;

	// Use this for initialization
	void Start () {

		animator = GetComponent(typeof(Animator)) as Animator;
		acter=0;
		allstatics.dcounter=0;

		if (unlockpt [0] <= allstatics.hiscore) {
			Destroy (lockicon [0]);
			stgback [0].color = new Vector4 (1, 1, 1, 1);

		}
		if (unlockpt [1] <= allstatics.hiscore1) {
			Destroy (lockicon [1]);
			stgback [1].color = new Vector4 (1, 1, 1, 1);
		}
		// The sdt object is removed while stage 3 is still locked.
		if (unlockpt [2] > allstatics.hiscore2) {
			Destroy (sdt);
		}
		if (unlockpt [2] <= allstatics.hiscore2) {
			Destroy (lockicon [2]);
			stgback [2].color = new Vector4 (1, 1, 1, 1);
		}
	
		te=tarimasen.GetComponent<Text> ();

	}

	void Notact(int i){
		// te belongs to the template object, so the text is written before cloning, e.g. a
		// threshold of 500 reads "How to unlock\n" + sss[i] + " 500scr".
		te.text="How to unlock\n"+sss[i]+" "+unlockpt[i]+"scr";
		GameObject popup=GameObject.Instantiate(tarimasen);
		popup.transform.SetParent(btns.transform,false);

	}
	// Update is called once per frame
	void Update () {

		if(Application.loadedLevelName=="menu"){
			if(CrossPlatformInputManager.GetButtonUp("stage0")){
				allstatics.diff=0;
				adm.bannerView.Destroy();
				StartCoroutine("Gameact");
			}else if(CrossPlatformInputManager.GetButtonUp("stage1")&&unlockpt[0]<=allstatics.hiscore){
				allstatics.diff=1;
				adm.bannerView.Destroy();
				StartCoroutine("Gameact");
			}else if(CrossPlatformInputManager.GetButtonUp("stage2")&&unlockpt[1]<=allstatics.hiscore1){
				allstatics.diff=2;
				adm.bannerView.Destroy();
				StartCoroutine("Gameact");
			}else if(CrossPlatformInputManager.GetButtonUp("stage3")&&unlockpt[2]<=allstatics.hiscore2){
				allstatics.diff=3;
				adm.bannerView.Destroy();
				StartCoroutine("Gameact");
			}else if(CrossPlatformInputManager.GetButtonUp("stage1")&&unlockpt[0]>allstatics.hiscore){
			
				Notact(0);

			}else if(CrossPlatformInputManager.GetButtonUp("stage2")&&unlockpt[1]>allstatics.hiscore1){
				
				Notact(1);
			
			}else if(CrossPlatformInputManager.GetButtonUp("stage3")&&unlockpt[2]>allstatics.hiscore2){
				
				Notact(2);

			}

			// dcounter is reset to 0 in Start; reaching 6 returns to the menu scene.
			if(allstatics.dcounter>=6){
				StartCoroutine("Menuact");
			}
		}else if(Application.loadedLevelName=="game"){

			if(allstatics.timer>0&&CrossPlatformInputManager.GetButtonUp("menu")){
				acter=1;
			}else if(allstatics.timer>0&&CrossPlatformInputManager.GetButtonUp("retry")){
				acter=2;
			}else if(allstatics.timer<=0&&CrossPlatformInputManager.GetButtonUp("menu")){
				StartCoroutine("Menuact");
			}else if(allstatics.timer<=0&&CrossPlatformInputManager.GetButtonUp("retry")){
				StartCoroutine("Gameact");
			}

			// acter 1 means a menu exit waits for confirmation and 2 means a retry does.
			if(acter==1&&CrossPlatformInputManager.GetButtonUp("ok")){
				StartCoroutine("Menuact");
			}else if(acter==2&&CrossPlatformInputManager.GetButtonUp("ok")){
				StartCoroutine("Gameact");
			}else if(CrossPlatformInputManager.GetButtonUp("no")){
				acter=0;
			}
		
		}
	
	}
	

	IEnumerator Menuact(){
		while(true){
		
			animator.SetBool("touch",true);
			yield return new WaitForSeconds(1f);
			SceneManager.LoadScene("menu");
			StopCoroutine("Menuact");
		}
	}

	IEnumerator Gameact(){
		while(true){

			animator.SetBool("touch",true);

			yield return new WaitForSeconds(1f);	
			SceneManager.LoadScene("game");
			StopCoroutine("Gameact");
		}
	}
}
