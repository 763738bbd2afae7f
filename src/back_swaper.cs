/*
 * Each time it is enabled, it shows ss[1] in odd height bands of width swpp and ss[0] in even
 * ones.
 */
using UnityEngine;

public class back_swaper : MonoBehaviour {

	public Sprite[] ss;
	SpriteRenderer spr;
	public float swpp;
	private float posi;
	void OnEnable () {
		spr=GetComponent<SpriteRenderer>();
		posi=Mathf.Floor(allstatics.takasa/swpp)*swpp;

		if(posi/swpp%2==1)
		{
			spr.sprite=ss[1];
		}else if(posi/swpp%2==0)
		{
			spr.sprite=ss[0];
		}
	}
}
