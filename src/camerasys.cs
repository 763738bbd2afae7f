/*
 * Follows the player on x while time is not paused, holding y at 0 unless shaking; ShakeStart sets
 * random offsets until ShakeStop clears them.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

public class camerasys : MonoBehaviour {

	public GameObject player;

	//これの状態が切り替わるとカメラの上下移動を切り替えます。
	public bool orer; //上下移動するかどうか判定
	
	private float xpow; //横座標
	private float ypow; //縦座標

	void Start () {
		orer=false;

	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale>0)
		{
			if (orer) {
				// While shaking, y moves halfway toward itself plus ypow each frame, and x moves
				// 30% of the way from a point 0.32 ahead toward the player x plus xpow.
				transform.position=new Vector3(Mathf.Lerp(transform.position.x+0.32f,player.transform.position.x+xpow,0.3f),
				                               Mathf.Lerp(transform.position.y        ,transform.position.y+ypow,0.5f),-10);
			} else if (!orer) { 
				transform.position = new Vector3 (Mathf.Lerp (transform.position.x+0.32f, player.transform.position.x + xpow, 0.3f), 0, -10);
			}
		}
	}

	void FixedUpdate(){
	}

	/// <summary>
	/// The loop sets orer again on each pass and never ends on its own; only StopCoroutine with the
	/// same string name halts it.
	/// </summary>
	IEnumerator Shaker()
	{
		while(true){
			orer=true;
			for (int i = 0; i <= 14; i++) {
				xpow = Random.Range(-0.07f, 0.07f);
				ypow = Random.Range(-0.07f, 0.07f);
				yield return new WaitForSeconds(0.02f);  
			}
		}
	}

	public void ShakeStart()
	{
		StartCoroutine("Shaker");
	}

	public void ShakeStop()
	{
		// With orer false and both offsets zero, the camera returns to plain x following with y at
		// 0.
		orer = false;
		xpow = 0;
		ypow = 0;
		StopCoroutine("Shaker");
	}
}
