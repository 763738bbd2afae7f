/*
 * Destroys this object when its animation calls AnimationFinish.
 */
using UnityEngine;

public class destroy_effect : MonoBehaviour {


	void AnimationFinish()
	{
		Destroy (gameObject);
	}
}
