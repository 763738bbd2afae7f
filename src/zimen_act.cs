/*
 * At Start, destroys obj unless Random.Range(0,5) returns 4, a 4 in 5 chance of removal.
 */
using UnityEngine;
using UnityEngine.UI;

public class zimen_act : MonoBehaviour {

public GameObject obj;

void Start () {
		int a = Random.Range (0, 5);
		if( a <= 3){
				Destroy (obj);
		}

	}
}
