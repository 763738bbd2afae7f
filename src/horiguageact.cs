/*
 * Drives a horizontal countdown bar for two warnings, each switched on by a shared flag:
 * allstatics.cgact with its count allstatics.cggnum, and allstatics.bxact with allstatics.boxnum.
 * While the count is positive the bar's right offset is kijyun times the count. Once it reaches
 * zero the bar collapses, the CanvasGroup fades, and the flag is cleared so that block stops
 * running.
 */
using UnityEngine;
using UnityEngine.UI;

//スキル警告とかブレード警告とかに使われる^v^
public class horiguageact : MonoBehaviour {
	public RectTransform guage;
	/// <summary>
	/// Static, so one value serves every instance; unless assigned it stays 0 and the bar gets no
	/// width.
	/// </summary>
	public static float kijyun;
	float iti;
	CanvasGroup cav;
	HudControl hud;
	bool act;
	void OnEnable(){
		hud = GetComponent<HudControl>();
		cav = GetComponent<CanvasGroup>();
	}
	// Update is called once per frame
	void Update () {
		if(allstatics.cgact){
			if(allstatics.cggnum <= 0){
				guage.offsetMax  = new Vector2(0,guage.offsetMax.y);
				iti +=10*Time.deltaTime;
				// At 2 alpha per second, a fade from full alpha takes half a second.
				cav.alpha -= 2 * Time.deltaTime;
				if(cav.alpha <=0){
					cav.alpha=0;
					allstatics.cgact =false;
				}
			}else{
				guage.offsetMax  = new Vector2(kijyun * allstatics.cggnum,guage.offsetMax.y);
			}
			
		}
		if(allstatics.bxact){
			if(allstatics.boxnum <= 0){
				guage.offsetMax  = new Vector2(0,guage.offsetMax.y);
				iti +=10*Time.deltaTime;
				cav.alpha -= 2 * Time.deltaTime;
				if(cav.alpha <=0){
					cav.alpha=0;
					allstatics.bxact =false;
				}
			}else{
				guage.offsetMax  = new Vector2(kijyun * allstatics.boxnum,guage.offsetMax.y);
				// Only this warning resets alpha to 1 while counting; the other keeps whatever
				// alpha the CanvasGroup has.
				cav.alpha =1;
			}
			
		}
	}
}
