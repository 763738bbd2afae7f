/*
 * Moves this object each frame to the camera position scaled by per-axis factors.
 */
using UnityEngine;

public class backscroller : MonoBehaviour {

	public GameObject tage;

	[SerializeField,Range(0f,1f)]
	private float xspped;

	[SerializeField,Range(0f,1f)]
	private float yspped;

	public bool ylock;



	void Start () {
		tage=GameObject.FindGameObjectWithTag("MainCamera");
		// ylock sets the y factor to zero, which keeps y at 0.
		if(ylock){
			yspped=0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Lerp with t 1 returns the camera x exactly, so x is the camera x times xspped; for
		// example, camera x 10 with xspped 0.5 gives 5.
		transform.position=new Vector3(Mathf.Lerp(transform.position.x+0.32f,tage.transform.position.x,1)*xspped,
		Mathf.Lerp(transform.position.y+0.1f,tage.transform.position.y,0.5f)*yspped,0);
	}
}
