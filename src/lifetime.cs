/*
 * Shows the remaining time with two decimals, or an ad status word, and fills the bar as
 * timer/(15+eng). With clrcng set, the bar shifts toward red under 5 seconds and fades back toward
 * white above it, at 2 per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class lifetime : MonoBehaviour {
	public Text tgage;
	float fer;
	public Image ima;
	float enemax;

	public bool clrcng;
	public float f;
	public float d;
	public float g;
	// Use this for initialization
	void Start () {
		enemax=15+allstatics.eng;
		g=1;
	}
	
	// Update is called once per frame
	void Update () {
		fer=(Mathf.Round(allstatics.timer*100))/100;
		// kokoku 3 shows "charge..", 1 or 2 shows "error" and any other value leaves the text
		// unchanged.
		if(adsact.kokoku==0){
			tgage.text=fer.ToString("00.00")+"s";
		}else if(adsact.kokoku==3){
			tgage.text="charge..";
		}else if(adsact.kokoku==1||adsact.kokoku==2){
			tgage.text="error";
		}
		ima.fillAmount=allstatics.timer/enemax;
		if(clrcng){
			if(allstatics.timer<=5){
				f=allstatics.timer/5;
				d+=(2*Time.deltaTime);
				g=0;
				ima.color=new Vector4(d,1-d,1-d,1);
			}else{
				ima.color=new Vector4(1-g,g,g,1);
				g+=(2*Time.deltaTime);
				d=0;
			}
		}
	
	}
}
