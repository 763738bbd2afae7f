/*
 * On each enable, cycles the sprites sss[0] to sss[counter] inclusive, so sss needs counter+1
 * entries. With lightact set, the light rises from 3.0 to 3.8 over frames 0 to 4, then drops 0.2
 * per frame, e.g. frame 6 gives 3.4. With dest set, the object returns to the pool after each
 * pass.
 */
using UnityEngine;
using System.Collections;

public class spriteanim : MonoBehaviour {

	public Sprite[] sss;
	SpriteRenderer spr;
	public int counter;
	public float waittime;
	public Light hikari;
	Light lig;
	public bool lightact;
	public bool dest;
	// Use this for initialization
	void OnEnable () {
		spr=GetComponent<SpriteRenderer>();
		lig=GetComponent<Light>();
		StartCoroutine("SprAnim");	
	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator SprAnim(){
		while(true){
		
		for(int l=0;l<=counter;l++){
			spr.sprite=sss[l];
			yield return new WaitForSeconds(waittime);
				if(lightact){
					if(l<=4){
						hikari.intensity=3+l*0.2f;
					}else if(l>4){
						hikari.intensity=3.8f-(l-4)*0.2f;
					}
				}
		}

		if(dest){
				ObjectPool.instance.ReleaseGameObject(gameObject);
		}

		
		}
	}
}
