/*
 * Removes this object's Light at start when allstatics.karui is 1.
 */
using UnityEngine;

public class light_removwe : MonoBehaviour {

	private Light lgt;

	// Use this for initialization
	void Start () {
		if(allstatics.karui==1)
		{
			Destroy(GetComponent<Light>());
		}else if(allstatics.karui==0)
		{}
	}
}
