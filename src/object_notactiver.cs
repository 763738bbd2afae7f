/*
 * Hides the kore object when Animationfinish is invoked, for example by an animation event naming
 * it.
 */
using UnityEngine;

//たいとるでめくりめくり演出
public class object_notactiver : MonoBehaviour {
	public GameObject kore;

	void Animationfinish(){
		kore.SetActive (false);
	}

}
