/*
 * Each time it is enabled, shows a random sprite from sprs whose index runs from cmin up to cmax
 * minus one.
 */
using UnityEngine;

public class imgcelecter : MonoBehaviour {

	public Sprite[]sprs;
	SpriteRenderer sp;

	int counter;
	public int cmax,cmin;

	void Start () {
		sp=GetComponent<SpriteRenderer>();

	}

	void OnEnable () {
		if(sp==null) sp=GetComponent<SpriteRenderer>();

		counter=Random.Range(cmin,cmax);
		sp.sprite=sprs[counter];
	}
}
