/*
 * Returns colliders that leave this trigger to the pool, except those tagged magfield, background,
 * kasa or enemy; box-tagged ones are also destroyed.
 */
using UnityEngine;

public class destroyarea : MonoBehaviour {

	void OnTriggerExit2D(Collider2D c){

		if(c.gameObject.tag!="magfield"&&c.gameObject.tag!="background"&&c.gameObject.tag!="kasa"&&
		    c.gameObject.tag!="enemy")
		{
			ObjectPool.instance.ReleaseGameObject(c.gameObject);
		}

		if(c.gameObject.tag=="box")
		{
			Destroy(c.gameObject);
		}
	}
}
