/*
 * Tracks the player's x plus 0.76, at y 0 and z -10, and stops tracking while timeScale is 0.
 */
using UnityEngine;

public class subcamerasys : MonoBehaviour {

	public GameObject player;

	void Update () {
		if (Time.timeScale > 0) {
			transform.position = new Vector3(this.player.transform.position.x + 0.76f,0.0f,-10.0f);
		}
	}
}
