/*
 * Targets for animation events: one returns the object to the pool, the other destroys it.
 */
using UnityEngine;

public class breaking : MonoBehaviour {

	 void AnimationFinish()
	{
		ObjectPool.instance.ReleaseGameObject (gameObject);
	}

	void AnimationDestroy()
	{
		Destroy (gameObject);
	}
}
