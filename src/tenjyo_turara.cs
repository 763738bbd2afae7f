/*
 * Each frame computes fc = own x − player x − 0.3, using the player found by tag in Start. Once fc
 * reaches 0 (own x 10, player x 9.7), it spawns fall from the pool and releases itself. Touching
 * an object tagged "player" or "yuka" spawns kudake instead.
 */
using UnityEngine;

public class tenjyo_turara : MonoBehaviour {

	float fc;

	bool notf;

	Rigidbody2D rgd;

	public GameObject kudake;
	public GameObject fall;

	GameObject player;

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("player");
	}

	void OnEnable () {
		fc = 7.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		fc = -player.transform.position.x+transform.position.x-0.3f;
		if (fc <= 0.0f) {
			ObjectPool.instance.GetGameObject (fall, this.transform.position, this.transform.rotation);
			ObjectPool.instance.ReleaseGameObject (gameObject);
		}

	}

	void OnTriggerEnter2D(Collider2D c){

		if (c.gameObject.tag == "player" || c.gameObject.tag == "yuka") {

			ObjectPool.instance.GetGameObject (kudake, transform.position, transform.rotation);
			ObjectPool.instance.ReleaseGameObject (gameObject);
		}
	}
}
