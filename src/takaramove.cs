/*
 * On enable, stores its y as a base and, unless icoi is set, adds round(1000 × accel) + boxpnt to
 * score and displays it; accel 1.2 with boxpnt 50 shows "+1250". Update then holds y at the base
 * plus ytra.
 */
using UnityEngine;

public class takaramove : MonoBehaviour {

    public float ytra;
    public float uposi;
	public TextMesh tex;

	public bool icoi;

	void OnEnable () {
        uposi = transform.position.y;
		ytra = 0.0f;
		if (!icoi) {
			allstatics.score += Mathf.RoundToInt (1000.0f * allstatics.accel) + allstatics.boxpnt;
			tex.text = "+" + (Mathf.RoundToInt (1000.0f * allstatics.accel) + allstatics.boxpnt);
		}

    }

    void Update () {
		if (Time.timeScale > 0) {
			transform.position = new Vector2 (transform.position.x, uposi + ytra);
		}
    }
}
