/*
 * Holds the soundtrack entries the sound test screen reads; each entry's icon and clip are loaded
 * from Resources folders using its bgmName.
 */
using System.Collections.Generic;
using UnityEngine;

//ゲーム内の各BGMを登録しておくステージ情報のデータ
[System.Serializable]
public class soundtest {
    public string bgmName;  //bgmの名前
    public int bgmID;    //ステージのID
    public string bgmflv;  //フレーバーテキスト
    public string bgmjp;   //日本語タイトル
    public string bgmarea;   //都市名
    public AudioClip bgmdata; //bgmデータ
    public Sprite toro; //アイコン

    public soundtest(string name,int id,string flv,string jp,string are){
      bgmName = name;
      bgmID = id;
      bgmflv = flv;
      bgmjp = jp;
      bgmarea = are;
      toro = Resources.Load<Sprite>("Skill Icons/"+ name);
      bgmdata = Resources.Load<AudioClip>("Audio Source/"+ name);
    }
}

public class STDatabasse : MonoBehaviour {
    public List<soundtest> std  = new List<soundtest>(){
    };
    void Start () {
        // Reads the first entry, so std must already hold at least one when Start runs.
        Debug.Log(std[0].bgmflv);
    }
}
