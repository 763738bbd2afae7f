/*
 * Touching an object tagged "player" or "yuka" spawns a pooled kudake at this object's position
 * and rotation, then returns this object to the pool.
 */
using UnityEngine;

public class fallingturara : MonoBehaviour {

	public GameObject kudake;

	void OnEnable () {
	}

	void OnTriggerEnter2D(Collider2D c){

		if (c.gameObject.tag == "player" || c.gameObject.tag == "yuka") {

			ObjectPool.instance.GetGameObject (kudake, transform.position, transform.rotation);
			ObjectPool.instance.ReleaseGameObject (gameObject);
		}
	}
}
