/*
 * At start, when karui is 1, sets the material of the SpriteRenderer, or of the Image when sp_im
 * is set, to nrm.
 */
using UnityEngine;
using UnityEngine.UI;

public class mtrlchanger : MonoBehaviour {

	public Material lgt;
	public Material nrm;

	public bool sp_im;

	private SpriteRenderer spr;
	private Image img;

	// Use this for initialization
	void Start () {
	
		if(allstatics.karui==1){

			if(!sp_im)
			{
				spr=GetComponent<SpriteRenderer>();
				spr.material=nrm;
			}else if(sp_im)
			{
				img=GetComponent<Image>();
				img.material=nrm;
			}
		}else if(allstatics.karui==0){}
	}
}
