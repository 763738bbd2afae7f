/*
 * Displays the current combo count and steers the combo Animator by it: with no combo the labels
 * darken and the flags reset, otherwise the stored colors return and a dash or space press moves
 * the animation on according to layer 0's state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class cmbtex : MonoBehaviour {
  public Text[] stex;
  string s;
  private RectTransform rtrs ;
  private bool act ;
  public Vector4[] clr = new Vector4[4] ;
  private Animator animator ;
  private AnimatorStateInfo stateInfo ;
  private int dochi ;
  void Start () {
    dochi = 0 ;
    animator = this.GetComponent(typeof(Animator)) as Animator;
    rtrs = GetComponent<RectTransform> ();
      // Stores the starting colors of the first two texts only; clr[2] and clr[3] keep what they
      // held.
      for(int i=0;i<=3;i++){
	if(i<=1){
          clr[i] = stex[i].color ;
	}
      }
  }
  void Update () {
	  stateInfo = animator.GetCurrentAnimatorStateInfo(0);
      s = "" + Mathf.FloorToInt(allstatics.combo) ;
      stex[0].text = s ;
	if(allstatics.combo<=0){
	      animator.SetBool("activer",false);
	      animator.SetBool("keistart",false);
	      animator.SetBool("keizoku",false);
	      // Only RGB drops by 0.3, keeping opacity; a color of (1, 0.8, 0.5, 1) becomes (0.7, 0.5,
	      // 0.2, 1).
	      stex[0].color = clr[0] - new Vector4(0.3f,0.3f,0.3f,0) ;
	      stex[1].color = clr[1] - new Vector4(0.3f,0.3f,0.3f,0) ;
	}else if(allstatics.combo>0){
	      animator.SetBool("activer",true);
	      stex[0].color = clr[0] ;
	      stex[1].color = clr[1] ;
	      if(CrossPlatformInputManager.GetButtonDown("dash") || Input.GetKeyDown("space")){
		      if (stateInfo.IsName("Base Layer.combostart")) {
			      animator.SetBool("keistart",true);
			  }else if (stateInfo.IsName("Base Layer.combo")&&player.moving && player.movenow) {
			      player.moving = false ;
			      animator.SetBool("keizoku",true);
			      animator.SetBool("keizoku'",false);
			  }else if (stateInfo.IsName("Base Layer.combo'")&&player.moving && player.movenow) {
			      player.moving = false ;
			      // Each continue state raises its own flag and lowers the other, so only one is
			      // set at a time.
			      animator.SetBool("keizoku'",true);
			      animator.SetBool("keizoku",false);
			  }else if (stateInfo.IsName("Base Layer.zero")) {
			      animator.SetBool("activer",true);
			  }
	      }
	  }
  }
}
