/*
 * Runs the sound test screen: step buttons move through the unlocked entries of STDatabasse's
 * list, the confirm button toggles playback of the selected clip, and each frame refreshes the
 * labels, jacket and play icon.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class STmanager : MonoBehaviour
{
    private STDatabasse st; //BGMステージ情報を扱う
    public bgm_taminal bbb;

    private int bgmnum; //流すbgmの指定番号
    public Text title; //曲のタイトル
    public Text basyo; //曲の都市名
    private bool stoper; //BGMが留められているかどうかの判定
    public Sprite[] sss ;
    public Image spr ;
    private int now ;
    public Image img ; //ジャケット画像
    int mbn; //解放楽曲数


    void Start(){
        st = GetComponent<STDatabasse>();
        bgmnum = 0;
        now = -20 ;
        stoper = false;
        // mbn is the last selectable index: a fourth-difficulty best of 100 or more opens seven
        // entries, otherwise six.
        if(allstatics.hiscore3 >= 100f){
          mbn = 6 ;
        }else{
          mbn = 5 ;
        }
    }

    void Update(){
        //決定ボタンで選ばれている曲のチェック処理
        if(CrossPlatformInputManager.GetButtonUp("ss")&&!stoper){
          bbb.mainBGM.clip = st.std[bgmnum].bgmdata ;
          bbb.mainBGM.Play();
          stoper = true ;
          now = bgmnum ;
        }else if(CrossPlatformInputManager.GetButtonUp("ss")&&stoper){
          bbb.mainBGM.Stop();
          stoper = false ;
          now = -20;
        }

        //択曲
        if(CrossPlatformInputManager.GetButtonUp("next")){
            bgmnum += 1 ;
            // Wraps around; with mbn 5, stepping next from 5 gives 0.
            if(bgmnum>mbn){
                bgmnum = 0 ;
            }
            stoper = false ;
        }
        if(CrossPlatformInputManager.GetButtonUp("bs")){
            bgmnum -= 1 ;
            if(bgmnum<0){
                bgmnum = mbn ;
            }
            stoper = false ;
        }

        if(stoper){
            spr.sprite = sss[0] ;
        }else if(now == bgmnum){
            stoper = true ;
        }else{
            spr.sprite = sss[1] ;
        }

        // bgmID is shown one-based, e.g. ID 0 as '1.' before the title.
        title.text = st.std[bgmnum].bgmID+1 + "." + st.std[bgmnum].bgmjp ;
        basyo.text = st.std[bgmnum].bgmarea;
        img.sprite = st.std[bgmnum].toro ;
    }
}
