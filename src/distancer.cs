/*
 * Shows allstatics.takasa each frame, floored to whole units with an 'm' suffix.
 */
using UnityEngine;
using UnityEngine.UI;

public class distancer : MonoBehaviour {
  public Text stex;
  string s;

  void Start () {
  }
  void Update () {
      s = "" + Mathf.FloorToInt(allstatics.takasa) + "m" ;
      stex.text = s ;
  }
}
