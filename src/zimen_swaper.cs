/*
 * Even height bands always show ss[0]; odd bands show ss[1] with a chance set by pt, and ss[0]
 * otherwise.
 */
using UnityEngine;

public class zimen_swaper : MonoBehaviour {

	public Sprite[] ss;
	SpriteRenderer spr;
	public float swpp;
	private float rand;
	public float pt;
	private float posi;
	void OnEnable () {
		spr=GetComponent<SpriteRenderer>();
		posi=Mathf.Floor(allstatics.takasa/swpp)*swpp;

		if(posi/swpp%2==1)
		{	
			// The integer Range gives 0 to 99, so pt 30 chooses ss[1] in 31 of 100 cases.
			rand=Random.Range(0,100);
			if(rand<=pt){
				spr.sprite=ss[1];
			}else {
				spr.sprite=ss[0];
			}
		}else if(posi/swpp%2==0)
		{
			spr.sprite=ss[0];
		}

	}
}
