/*
 * Once this object is genkai or less ahead of the player on x, moves it to kaisi ahead of the
 * player's x and sets its z to 0.
 */
using UnityEngine;

public class posichanger : MonoBehaviour {

	public GameObject player;
	private float xposi;

	public float genkai;
	public float kaisi;

	void Start () {
		player=GameObject.FindGameObjectWithTag("player");
	}
	
	// Update is called once per frame
	void Update () {

		xposi=transform.position.x- player.transform.position.x;

		if(xposi<=genkai)
		{
			transform.position=new Vector3(kaisi+player.transform.position.x,transform.position.y);

		}
	}
}
