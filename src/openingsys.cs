using UnityEngine;

//リザルトの表示調整してるやつ
public class openingsys : MonoBehaviour {
	Animator animator;
	public Animator anni;
	// Use this for initialization
	void Start () {
		animator = GetComponent (typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {
		// Holding the mouse or a touch plays both animators at 1.5x speed.
		if (Input.GetMouseButton (0)) {
			animator.speed = 1.5f;
			anni.speed = 1.5f;
		} else {
			animator.speed = 1.0f;
			anni.speed = 1.0f;
		}
	}
}
