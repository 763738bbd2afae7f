/*
 * Runs the settings panel. Start loads the BGM, SE and quality levels, mat_cng and language from
 * PlayerPrefs into allstatics, and on first run it picks a language from the system language and
 * stores it. Each frame the sliders are copied into allstatics, and cross-platform buttons open
 * and close the panel, spawn tutorial or credit panels under canvasObject, and toggle language and
 * quality. The close button writes all five values back and saves them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;


public class setting_sys : MonoBehaviour {
	public GameObject tuton;
	public GameObject cre;

	public Text lang;
	private string langname;

	public Text qqq;
	   
	public GameObject canvasObject;

	public Slider BGMer;
	public Slider SEer;
	public Slider QUAer;

	Slider slider;
	Animator animator;

	public Animator anni;
	public GameObject mIcon;
	        
	Vector3 migi = new Vector3(-1, 1, 1);
	Vector3 hidari = new Vector3(1, 1, 1);

	void Start () {
		// Missing keys read as 0, so on first run all three sliders start at zero.
		allstatics.bgmmax = PlayerPrefs.GetFloat ("BGMmax");
		allstatics.semax = PlayerPrefs.GetFloat ("SEmax");
		allstatics.qua = PlayerPrefs.GetFloat ("Quamax");
		allstatics.karui = PlayerPrefs.GetInt ("mat_cng");
		allstatics.word = PlayerPrefs.GetInt ("language");

		// Language 0 means unset: Japanese systems get 1 (JPN) and all others get 2 (ENG).
		if (allstatics.word == 0) {
			if (Application.systemLanguage == SystemLanguage.Japanese) {
				langname="JPN";
				PlayerPrefs.SetInt ("language", 1);
				allstatics.word = 1;
			} else if (Application.systemLanguage != SystemLanguage.Japanese) {
				langname="ENG";
				PlayerPrefs.SetInt ("language", 2);
				allstatics.word = 2;
			}
		}

		animator = GetComponent(typeof(Animator)) as Animator;

		// Fetches the same Animator as the previous line, replacing any inspector value of anni.
		anni=GetComponent <Animator>();

		QUAer.value = allstatics.qua;
		BGMer.value = allstatics.bgmmax;
		SEer.value = allstatics.semax;
	}

	void Update () {
		// The sliders overwrite these statics every frame, so a value set elsewhere lasts only
		// until the next Update.
		allstatics.bgmmax = BGMer.value;
		allstatics.semax = SEer.value;
		allstatics.qua = QUAer.value;

		if (CrossPlatformInputManager.GetButtonUp ("set")) {
			animator.SetBool ("open", true);
		}

		if (CrossPlatformInputManager.GetButtonUp ("tutorial")) {
			GameObject panel = Instantiate (tuton);
   			panel.transform.SetParent (canvasObject.transform, false);
		}

			if (CrossPlatformInputManager.GetButtonUp ("close_set")) {
				PlayerPrefs.SetInt ("language", allstatics.word);
				PlayerPrefs.SetFloat ("BGMmax", allstatics.bgmmax);
				PlayerPrefs.SetFloat ("SEmax", allstatics.semax);
				PlayerPrefs.SetFloat ("Quamax", allstatics.qua);
				PlayerPrefs.SetInt ("mat_cng", allstatics.karui);
				PlayerPrefs.Save ();
				Debug.Log ("kirokusaretazoi");
				animator.SetBool ("open", false);
				anni.cullingMode = AnimatorCullingMode.AlwaysAnimate;
			}

			if (CrossPlatformInputManager.GetButtonUp ("lang")) {
				// Toggles between 1 and 2: 2 becomes 1 and 1 becomes 2, while any other value
				// becomes 1.
				if (allstatics.word != 1) {
					allstatics.word = 1;
				} else if (allstatics.word != 2) {
					allstatics.word = 2;
				}
			}

			if (CrossPlatformInputManager.GetButtonUp ("qua")) {
				// A karui of 0 or below becomes 1; otherwise karui becomes 0 when word is at least
				// 1.
				if (allstatics.karui <= 0) {
					allstatics.karui = 1;
				} else if (allstatics.word >= 1) {
					allstatics.karui = 0;
				} 
			}

		if (CrossPlatformInputManager.GetButtonUp ("revok")) {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.valrofen.ruinsrun");
		}

		if (CrossPlatformInputManager.GetButtonUp ("credit")) {
			GameObject panel = Instantiate (cre);
			panel.transform.SetParent (canvasObject.transform, false);
		}
		if (allstatics.word == 1) {
			langname = "JPN";
		} else if (allstatics.word == 2) {
			langname = "ENG";
		}

		if (allstatics.karui <= 0) {
			qqq.text = "high"; 
		} else if (allstatics.word >= 1) {
			qqq.text = "low"; 
		}
			lang.text = langname;

	}

	/// <summary>
	/// Returns culling to CullUpdateTransforms, undoing the AlwaysAnimate set by AnimationStart and
	/// by closing the panel.
	/// </summary>
	void AnimationFinish()
	{
		anni.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
	}

	void AnimationStart()
	{
		anni.cullingMode = AnimatorCullingMode.AlwaysAnimate;
	}





}
