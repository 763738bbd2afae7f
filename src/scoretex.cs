/*
 * Shows allstatics.score each frame, floored and zero-padded to eight digits, e.g. '00012345'.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoretex : MonoBehaviour {
  public Text stex;
  string s;

  void Start () {
  }
  void Update () {
      s = "" + Mathf.FloorToInt(allstatics.score).ToString("00000000") ;
      stex.text = s ;
  }
}
