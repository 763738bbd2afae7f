/*
 * Creates 22 collection entries from the prefab under this transform and sets each image from sss.
 * Each click calls that entry's own ButtonHandler with "zukan" plus its index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets;
using UnitySampleAssets.CrossPlatformInput;

public class zukancontroller : MonoBehaviour {
	[SerializeField]
	private RectTransform prefab;
	private string name;
	public GameObject[] buyn;
	public Sprite[] sss;
	private ButtonHandler boon;

	// Use this for initialization
	void Start () {
		for(int i=0;i<22;i++){
			RectTransform itemTrans=Instantiate<RectTransform>(prefab);
			itemTrans.SetParent(transform,false);
			ButtonHandler boon=itemTrans.GetComponent<ButtonHandler>();
			Image img=itemTrans.GetComponentInChildren<Image>();
			Button btn=itemTrans.GetComponent<Button>();
			img.sprite=sss[i];
			// Copy of the loop index so each listener keeps its own entry number.
			int n=i;
			btn.onClick.AddListener(()=>{boon.SetUpState("zukan"+n); 
				Debug.Log("Clicked.");});
		
		}
	
	}
	
}
