/*
 * Prepares a run before other scripts start. It resets shared flags, shows the tutorial prefab on
 * the first launch only and lays the opening floor and ceiling tiles for the chosen stage. It also
 * rolls whether this run has the awaker state, and enables the extra stage-2 part when needed.
 */
using UnityEngine;

public class gamestarter : MonoBehaviour {

	public GameObject[] zimen;
	public GameObject[] tenjyo;
	public GameObject[] target;
	public GameObject rial;
	public GameObject btns;
	public GameObject area2_part;
	float offset;
	int rand;
	int tuto;

	// Use this for initialization
	void Awake () {
		tuto=PlayerPrefs.GetInt("tutorialed");
		allstatics.cgact=false;
		allstatics.bxact=false;
		allstatics.combo=0;

		if(tuto<=0){
			PlayerPrefs.SetInt("tutorialed",1);
			GameObject te=GameObject.Instantiate(rial);
			te.transform.SetParent(btns.transform,false);
		}
		offset=0;
		Startgene(allstatics.diff);
		rand=Random.Range(0,100);

		// Values 0 to 20 out of 0 to 99 give awaker a 21 percent chance.
		if(rand<=20){
			allstatics.awaker=true;
		}else if(rand>20){
			allstatics.awaker=false;
		}

		if(allstatics.diff==2){
			area2_part.SetActive(true);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Places 11 floor and ceiling tile pairs 0.32 apart; the floor starts 3.52 left of target[0]
	/// (0.64*4+0.96), e.g. j=10 gives offset 3.2 and x -0.32 relative.
	/// </summary>
	void Startgene(int i){
		for(int j=0;j<=10;j++){
					ObjectPool.instance.GetGameObject(zimen[i],target[0].transform.position+new Vector3(offset-0.64f*4-0.96f,0,10),zimen[i].transform.rotation);
					GameObject instance = ObjectPool.instance.GetGameObject (
						                      tenjyo [i],
						                      target [1].transform.position + new Vector3 (-0.96f + offset, 0, 0),
						                      tenjyo [i].transform.rotation);
					// Ceiling tiles are parented to target[1] so they move with it.
					instance.transform.parent=target[1].transform;
					offset+=0.32f;
			}
	}
}
