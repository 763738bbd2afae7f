/*
 * Flips the object vertically when it is enabled in an odd height band.
 */
using UnityEngine;

public class back_fliper : MonoBehaviour {

	public float swpp;
	private float posi;
	void Start () {
	}
	void OnEnable () {
		// With swpp 10, takasa 35 gives posi 30 and band 3, which is odd, so the object is
		// flipped; takasa 25 gives band 2, which keeps scale 1.
		posi=Mathf.Floor(allstatics.takasa/swpp)*swpp;

		if(posi/swpp%2==1)
		{
			transform.localScale=new Vector3(1,-1,1);
			Debug.Log(""+posi);
		}else if(posi/swpp%2==0)
		{
			transform.localScale=new Vector3(1,1,1);
		}

	}
}
