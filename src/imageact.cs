/*
 * Makes two sprites flicker by setting their alpha to a random value from 0.4 to 1 at random
 * intervals under 0.1 seconds.
 */
using UnityEngine;
using System.Collections;

public class imageact : MonoBehaviour {

	public SpriteRenderer[] spr;
	private float lighter;
	private float waittime;

	void Start () {
		lighter=1;

		StartCoroutine("ImageTenmetsu");
	}
	
	// Update is called once per frame
	void Update () {
		// spr needs at least two renderers, and only the first two are updated.
		spr[0].color=new Vector4(1,1,1,lighter);
		spr[1].color=new Vector4(1,1,1,lighter);
	}

	IEnumerator ImageTenmetsu()
	{
		while(true){

			lighter=Random.Range(0.4f,1.0f);
			waittime=Random.Range(0.0f,0.1f);

			yield return new WaitForSeconds(waittime);
		}
	}
}
