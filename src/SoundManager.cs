/*
 * Keeps the most recently awakened instance in a static field, so any script can call Play to send
 * a one-shot clip to its AudioSource.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	private static SoundManager instance;
	
	private AudioSource audioSource;
	
	void Awake(){
		
		instance = this;
		
		audioSource = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static SoundManager GetInstance(){
		return instance;
	}
	
	public void PlayClip(AudioClip clip){
		audioSource.PlayOneShot(clip);
	}
	
	/// <summary>
	/// GetInstance returns null until some instance has run Awake.
	/// </summary>
	public static void Play(AudioClip clip){
		GetInstance().PlayClip(clip);
	}
}
