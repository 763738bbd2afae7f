/*
 * Shows the saved best score, distance and level for the selected difficulty. Start reads twelve
 * saved floats once, difficulty 0 into num and 1–3 into numstescr in groups of three, and Update
 * shows the group matching allstatics.diff each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class hiscoretex : MonoBehaviour {
  public Text[] sss ;
  float[] num = new float[3] ;
  float[] numstescr = new float[9] ;
  int[] nums = new int[3] ;

  void Start () {
      num[0] = PlayerPrefs.GetFloat("hscr_0");
      // Distances are floored on load, so a saved 123.7 shows as '123m'.
      num[1] = Mathf.FloorToInt(PlayerPrefs.GetFloat("distance_0"));
      num[2] = PlayerPrefs.GetFloat("level_0");

      numstescr[0] = PlayerPrefs.GetFloat("hscr_1");
      numstescr[1] = Mathf.FloorToInt(PlayerPrefs.GetFloat("distance_1"));
      numstescr[2] = PlayerPrefs.GetFloat("level_1");

      numstescr[3] = PlayerPrefs.GetFloat("hscr_2");
      numstescr[4] = Mathf.FloorToInt(PlayerPrefs.GetFloat("distance_2"));
      numstescr[5] = PlayerPrefs.GetFloat("level_2");

      numstescr[6] = PlayerPrefs.GetFloat("hscr_3");
      numstescr[7] = Mathf.FloorToInt(PlayerPrefs.GetFloat("distance_3"));
      numstescr[8] = PlayerPrefs.GetFloat("level_3");
  }
  void Update () {
      // A diff outside 0–3 leaves the labels as they were.
      if(allstatics.diff == 0){
        // Score pads to eight digits, e.g. 4520 as '00004520'; level shows one decimal.
        sss[0].text = num[0].ToString("00000000") ;
        sss[1].text = num[1] + "m" ;
        sss[2].text = num[2].ToString("0.0") ;
      }else if(allstatics.diff == 1){
        sss[0].text = numstescr[0].ToString("00000000") ;
        sss[1].text = numstescr[1] + "m" ;
        sss[2].text = numstescr[2].ToString("0.0") ;
      }else if(allstatics.diff == 2){
        sss[0].text = numstescr[3].ToString("00000000") ;
        sss[1].text = numstescr[4] + "m" ;
        sss[2].text = numstescr[5].ToString("0.0") ;
      }else if(allstatics.diff == 3){
        sss[0].text = numstescr[6].ToString("00000000") ;
        sss[1].text = numstescr[7] + "m" ;
        sss[2].text = numstescr[8].ToString("0.0") ;
      }
  }
}
