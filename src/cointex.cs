/*
 * Loads the saved coin count on start and shows allstatics.coin after a colon each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

public class cointex : MonoBehaviour {
  public Text ctex;

  void Start () {
      allstatics.coin = PlayerPrefs.GetInt("coin");
  }
  void Update () {
      ctex.text = ":" + allstatics.coin;
  }
}
