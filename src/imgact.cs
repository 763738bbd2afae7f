/*
 * Each call to Main applies lp as the Image's alpha, then eases lp toward amax or amin, turning
 * around at each bound.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class imgact {

	public Image spr;

	[SerializeField,Range(0f,1f)]
	public float amax;
	[Range(0f,1f)]
	[SerializeField]
	public float amin;
	public float waittime;
	public float lp;

	private float vel;

	public bool act;

	public imgact(float max,float min,float wait,Image img){
		amax=max;
		amin=min;
		waittime=wait;
		spr=img;
	}


	public void Main () {
		spr.color=new Vector4(1,1,1,lp);
		
		// act turns false once lp reaches amax and true once it reaches amin; SmoothDamp, with max
		// speed 1 and delta time 1, advances lp one step per call.
		if(lp>=amax)
		{
			act=false;
		}else if(lp<=amin)
		{
			act=true;
		}

		if(act)
		{
			lp = Mathf.SmoothDamp(lp, amax, ref vel,waittime,1,1);
		}
		else if(!act)
		{
			lp = Mathf.SmoothDamp(lp, amin, ref vel,waittime,1,1);
		}
	}
}
