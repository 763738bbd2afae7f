/*
 * Sets the main music clip by stage difficulty and adjusts its volume each frame. In the game
 * scene the volume is full while the timer runs and drops to 0.2 while paused. When the timer has
 * ended with awaker set, bgms[1] starts once and the main track is muted. When the timer has ended
 * without it, the main track stops and bgms[0] plays after waittime. Pressing "ok" sets acter,
 * which fades the main track out.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

public class bgm_taminal : MonoBehaviour {
	public AudioSource mainBGM;
	public AudioSource[] bgms;
	public AudioClip[] ados;
	public AudioClip kakusei;
	public float vol;
	float nower;
	bool over=true;
	bool awke=true;
	public float waittime;
	public bool acter;


	// Use this for initialization
	void Start () {
		acter=false;
		// Volumes scale by 1 plus bgmmax, e.g. bgmmax 0.5 gives 1.5.
		vol=1f*(1+allstatics.bgmmax);
		mainBGM.clip=ados[allstatics.diff];
		mainBGM.Play();
	}
	
	// Update is called once per frame
	void Update () {

		if(Application.loadedLevelName=="game"){
			if(allstatics.timer>0&&Time.timeScale>0&&!acter){
				vol=1f*(1+allstatics.bgmmax);
			}else if(Time.timeScale<=0&&!acter){
				vol=0.2f*(1+allstatics.bgmmax);
				if(allstatics.timer<=0&&allstatics.awaker==true){
					// awke and over act as one-shot latches, so each stinger coroutine starts only
					// once per scene.
					if(awke){
					
						for(int i=0;i<=0;i++){
							StartCoroutine("awakeBGM");
							awke=false;
						}
					}
					bgms[1].volume=0.7f*(1+allstatics.bgmmax);
					vol=0;
				}
			
			}else if(acter){
				// Eases toward silence over roughly one second once a menu or retry choice is
				// confirmed.
				vol=Mathf.SmoothDamp(vol,0f,ref nower,1f);
			}else if(allstatics.awaker==false){
				if(over){
					mainBGM.Stop();
					for(int i=0;i<=0;i++){
						StartCoroutine("overBGM");
						over=false;
					}
				}
			}else{
			}

			if(CrossPlatformInputManager.GetButtonUp("ok")){
				acter=true;
				vol=0.2f*(1+allstatics.bgmmax);
			}
		}
		if(Application.loadedLevelName=="menu"){
			vol=1f*(1+allstatics.bgmmax);
		}
		mainBGM.volume=vol;

	
	}

	IEnumerator overBGM(){
		while(true){
			yield return new WaitForSeconds(waittime);
			bgms[0].Play();
			StopCoroutine("overBGM");
		}
	}

	IEnumerator awakeBGM(){
		while(true){
			yield return new WaitForSeconds(0);
			bgms[1].Play();
			StopCoroutine("awakeBGM");
		}
	}
}
