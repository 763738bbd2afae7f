/*
 * Scrolls this sprite left at speed; when no camera sees it any longer, it jumps right by
 * spriteCount sprite widths, so a row of copies tiles endlessly.
 */
using UnityEngine;

public class moonscreenManager : MonoBehaviour {

	Vector3 spriteSize;
	public Camera cam;
	public Rect screenRect;

	public GameObject background;


	[Range(0f, 10f)]
	public float speed = 10f;

	public int spriteCount=3;

	// Use this for initialization
	void OnEnable () {
		spriteSize = GetComponent<SpriteRenderer>().bounds.size;

		// The scene needs an object tagged "subcam" that has a Camera.
		cam=GameObject.FindGameObjectWithTag("subcam").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {

		// Viewport corners taken 10 units in front of the camera give the world rectangle it sees,
		// and screenRect is rebuilt from them every frame.
		Vector3 min = cam.ViewportToWorldPoint(Vector3.zero + Vector3.forward * 10);
		Vector3 max = cam.ViewportToWorldPoint(new Vector3(1, 1, 0) + Vector3.forward * 10);
		screenRect.x = min.x;
		screenRect.y = min.y;
		screenRect.width = (max - min).x;
		screenRect.height = (max - min).y;


		//背景のスクロール挙動
		transform.position += Vector3.left * speed * Time.deltaTime;

	}

	void OnBecameInvisible () {

		float spriteWid = GetComponent<SpriteRenderer>().bounds.size.x;

		// For example, a sprite 5 wide with spriteCount 3 moves 15 units to the right.
		transform.position += Vector3.right * spriteWid * spriteCount;


	}
}
