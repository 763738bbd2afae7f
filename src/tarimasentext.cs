/*
 * Sets the text once per enable: s1 when allstatics.word is 1 or less, s2 when it is 2.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class tarimasentext : MonoBehaviour {
    Text tex ;
    public string s1 ;
    public string s2 ;

    void OnEnable(){
        tex = GetComponent<Text>();
        if(allstatics.word<=1){
          tex.text = s1 ;
        }else if(allstatics.word == 2){
          tex.text = s2 ;
        }
    }
    void Update () {
    }
}
