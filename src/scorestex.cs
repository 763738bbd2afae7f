/*
 * Shows the live score, multiplier and distance each frame, while the coroutine started in Start
 * cycles both icons through six sprites at 0.1 s each, without end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class scorestex : MonoBehaviour {
  public TextMesh[] tex ;
  public SpriteRenderer lvicon ;
  public SpriteRenderer dissicon ;
  public Sprite[] di ;
  public Sprite[] lv ;
  float roundacl ;

  void Start () {
    StartCoroutine("iconact");
  }
  void Update () {
      roundacl = Mathf.Round(allstatics.accel*10)/10 ;
      tex[0].text = Mathf.FloorToInt(allstatics.score).ToString("00000000") ;
      // Format '.0' drops a leading zero, so 0.5 shows as 'x.5'.
      tex[1].text = "x" + roundacl.ToString(".0") ;
      tex[2].text = Mathf.FloorToInt(allstatics.takasa) + "m";
  }
  IEnumerator iconact()
  {
    //loopを制御したいのでWhile
      while  (true)  {
	  for(int i=0;i<6;i++){
	      lvicon.sprite = lv[i];
	      dissicon.sprite = di[i];
	      yield return new WaitForSeconds(0.1f);
	  }
      }
  }
}
