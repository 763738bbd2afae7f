/*
 * Shows frames per second, averaged over at least half a second of real time.
 */
using UnityEngine;
using UnityEngine.UI;

public class fpsrecorder : MonoBehaviour {

	private int frameCount;
	private float prevTime;

	public Text tex;

	void Start () {
		frameCount = 0;
		prevTime = 0;
	}

	void Update () {
		frameCount ++;
		float time = Time.realtimeSinceStartup - prevTime;
		
		// For example, 31 frames over 0.52 seconds displays about 59.6.
		if (time >= 0.5f)
		{
			tex.text = "fps:" + frameCount / time;
			frameCount = 0;
			prevTime = Time.realtimeSinceStartup;
		}
	}
}
