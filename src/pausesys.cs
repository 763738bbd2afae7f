/*
 * Runs pause and game over through an Animator and Time.timeScale. Stop and resume buttons freeze
 * or restore time; when allstatics.timer reaches zero it either plays the over sequence, saving
 * through rsav and showing the banner, or, while allstatics.awaker is set, shows an awake offer
 * with time frozen until adsact.kokoku turns nonzero or ads_close is released.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class pausesys : MonoBehaviour {
    private  Animator animator ;
    private  AnimatorStateInfo stateInfo ;
    public GameObject scores ;
    public AudioSource oversSE ;
    public float overtime ;
    public Light lgt ;
    public record_saver rsav ;
    public AdMobManger adm ;
    private float wait;
    public float stime ;
    private bool akecnt ;
    public Button[] btns ;

    void Start () {
        animator = this.GetComponent(typeof(Animator)) as Animator;
        scores.SetActive(false);
        overtime = 1f ;
        // akecnt allows the awake offer and its ad resume only until the first resume clears it.
        akecnt = true ;
        adm = this.GetComponent<AdMobManger>();
    }
    void Update(){
        stime += Time.deltaTime ;
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        if(CrossPlatformInputManager.GetButtonUp("stop")){
            Time.timeScale = 0;
            animator.SetBool("stop",true);
        }
        if(CrossPlatformInputManager.GetButtonUp("resume")){
            Time.timeScale = 1;
            animator.SetBool("stop",false);
        }
        
        if(allstatics.timer>0){
            if(CrossPlatformInputManager.GetButtonUp("retry")){
            }
            if(CrossPlatformInputManager.GetButtonUp("ok")){
                Time.timeScale = 1;
                animator.SetBool("stop",false);
            }
            // The banner stays hidden each frame while the timer runs.
            adm.bannerView.Hide();
        }else if(allstatics.timer<=0){
            if(CrossPlatformInputManager.GetButtonUp("retry")){
                Time.timeScale = 1;
                animator.SetBool("stop",false);
                // Disabling the three buttons stops them from being pressed again after retry or
                // menu.
                btns[0].interactable = false ;
                btns[1].interactable = false ;
                btns[2].interactable = false ;
            }
            if(CrossPlatformInputManager.GetButtonUp("menu")){
                Time.timeScale = 1;
                btns[0].interactable = false ;
                btns[1].interactable = false ;
                btns[2].interactable = false ;
            }
        }
        // These steps repeat every frame while the condition holds; holding the mouse button plays
        // the over animation at 1.5× speed.
        if(allstatics.timer<=0f&&!allstatics.awaker){
            animator.SetBool("over",true);
            rsav.Saver();
            adm.bannerView.Show();
            if(Input.GetMouseButton(0)){
                animator.speed = 1.5f ;
            }else{
                animator.speed = 1f ;
            }
        }else if(allstatics.timer<=0f&&allstatics.awaker&&akecnt){
            animator.SetBool("awake",true);
            // Time stays frozen during the offer until the ad or close branches below restore it.
            Time.timeScale = 0f ;
        }
        if(CrossPlatformInputManager.GetButtonUp("ads_close")){
            animator.SetBool("delete",true);
            Time.timeScale = 1;
            allstatics.awaker = false ;
        }
        if(adsact.kokoku != 0 && akecnt){
            Time.timeScale = 1 ;
            animator.SetBool("awake",false);
            akecnt = false ;
        }
    }
    void ActiveScore(){
        scores.SetActive(true);
    }
    void OverSE(){
        oversSE.PlayOneShot(oversSE.clip);
    }
    IEnumerator LightActer()
    {
          //loopを制御したいのでWhile
          while  (true)  {
            // Each step picks a range of 5–15 and holds it 0.01–0.1 s, making the light flicker
            // until the coroutine is stopped.
            wait = UnityEngine.Random.Range(0.01f, 0.1f);
            lgt.range = UnityEngine.Random.Range(5f,15f);
            yield return new WaitForSeconds(wait);
          }
    }
    void OnApplicationPause (bool pauseStatus){
        // Pausing on background happens only while the run is live and stime has reached 0.35 s.
        if(pauseStatus&&allstatics.timer>0&&stime>=0.35f){
            Time.timeScale = 0;
            animator.SetBool("stop",true);
            Debug.Log("バックグランドに移行したよ");
        }else{
            Debug.Log("バックグランドから復帰したよ");
        }
    }
}
