/*
 * Fills this transform with 22 prefab copies, labelled "item:0" to "item:21", when it starts;
 * SetUpState releases the virtual input button named by name.
 */
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrollController : MonoBehaviour {

	[SerializeField]
	RectTransform prefab;

	public string name;

	public GameObject[] buyn;

	void Start()
	{			
		for (int i = 0; i < 22; i++)
		{
			var clone = Instantiate (prefab);
			clone.SetParent (transform, false);

			var text = clone.GetComponentInChildren<UnityEngine.UI.Text> ();
			text.text= "item:"+i;

			// After the loop, nodeact.kasanum holds 21, the last index written.
			nodeact.kasanum=i;
		}

	}

	public void SetUpState()
	{
		CrossPlatformInputManager.SetButtonUp(name);
	}

}
