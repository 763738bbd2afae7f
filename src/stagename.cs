/*
 * At Start, labels the area depth with diff padded to three digits, so diff 2 gives
 * "areadepth:002", and picks a name and colour for diffs 0 to 3; any other value keeps the
 * existing name. tenstart enables the ten and bbb components.
 */
using UnityEngine;
using UnityEngine.UI;

public class stagename : MonoBehaviour {

	public Text stgnum;
	public Text stgname;

	public tenjyoact ten;

	public bgm_taminal bbb;

	void Start () {
	stgnum.text = "areadepth:" + allstatics.diff.ToString("000");

		if (allstatics.diff == 0.0f) {
			stgname.text = "Runelight Ruins";
		} else if (allstatics.diff == 1.0f) {
			stgname.text = "REMsleep Reacter";
			stgname.color = new Vector4 (0.2f, 0.6f, 1.0f, 1.0f);
		} else if (allstatics.diff == 2.0f) {
			stgname.text = "FFF Core-Unit";
			stgname.color = new Vector4 (0.5f, 0.7f, 0.9f, 1.0f);
		} else if (allstatics.diff == 3.0f) {
			stgname.text = "Crystal Deadline";
			stgname.color = new Vector4 (0.48f, 0.84f, 0.76f, 1.0f);
		} 

	}

	void tenstart(){
		ten.enabled = true;
		bbb.enabled = true;
	}
}
