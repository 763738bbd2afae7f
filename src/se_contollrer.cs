using UnityEngine;

public class se_contollrer : MonoBehaviour {

    AudioSource audio;
	// Use this for initialization
	void Start () {
        audio = GetComponent<AudioSource>();
        
	}
	
	// Update is called once per frame
    //+semax
	void Update () {

        // Set every frame, so a change to semax is heard at once.
        audio.volume = 1f  * (1f + allstatics.semax);
	}
}
