/*
 * On each dash, by button or space bar, and only while dmove is false, spawns one ceiling and one
 * floor tile at this x from the object pool. A running offset, zure, shifts both tiles together.
 * About one dash in ten widens the gap by 0.32, raising the ceiling or lowering the floor with
 * equal odds.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class generator : MonoBehaviour {
	public GameObject ten;
	public GameObject zim;
	public GameObject ts;
	public GameObject zs;
	float zure;
	int danger;
	float dzim;
	float dten;


	// Use this for initialization
	void Start () {
		zure=0;	
	}
	
	// Update is called once per frame
	void Update () {

		if(CrossPlatformInputManager.GetButtonUp("dash")||Input.GetKeyUp(KeyCode.Space)){
				
			if(!allstatics.dmove){
				
				// First term gives -0.16, 0 or 0.16; the second gives -0.24 or 0, so each step
				// ranges from -0.40 to +0.16.
				zure+=Random.Range(-1,2)*0.16f+Random.Range(-1,1)*0.24f;
				danger=Random.Range(0,100);
				if(danger<90){
					GameObject te=ObjectPool.instance.GetGameObject(ten,new Vector3(transform.position.x,ts.transform.position.y+zure),transform.rotation);
					te.transform.parent=ts.transform;
					GameObject zi=ObjectPool.instance.GetGameObject(zim,new Vector3(transform.position.x,-0.32f+zure),transform.rotation);
					zi.transform.parent=zs.transform;
				}else if(danger>=90){
					int rand=Random.Range(0,100);
					dten=0;
					dzim=0;
					if(rand<50){
						dten=0.32f;
					}else if(rand>=50){
						dzim=-0.32f;
					}
					GameObject te=ObjectPool.instance.GetGameObject(ten,new Vector3(transform.position.x,ts.transform.position.y+zure+dten),transform.rotation);
					te.transform.parent=ts.transform;
					GameObject zi=ObjectPool.instance.GetGameObject(zim,new Vector3(transform.position.x,-0.32f+zure+dzim),transform.rotation);
					zi.transform.parent=zs.transform;
				}
			}
		}
	
	}
}
