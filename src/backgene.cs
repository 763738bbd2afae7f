/*
 * At start, takes a runes object from the pool, places it beside this one and parents it here.
 */
using UnityEngine;

public class backgene : MonoBehaviour {

	public GameObject runes,gene,ts;

	private float rand;
	private int kakudo;

	void Start () {
		// At y up to 1, the copy sits 0.32 above and upright; above y 1, it sits 0.32 below and is
		// rotated 180 degrees.
		if(transform.position.y<=1.0f){
			rand=0.32f;
			kakudo=0;
		}else if(transform.position.y>1.0f){
			rand=-0.32f;
			kakudo=180;
		}

		GameObject tes = ObjectPool.instance.GetGameObject(runes, new Vector3(transform.position.x,transform.position.y+rand),Quaternion.Euler(0,0,kakudo));
		tes.transform.parent=this.transform;
	}
	
	void Update () {
	}
}
