/*
 * At start, puts the sprite picked by the difficulty index allstatics.diff onto each of the first
 * three renderers, so stespr needs an entry for every difficulty.
 */
using UnityEngine;

//たいとるで難易度ごとにおいてあるやつをセーブデータから読み込んだ難易度に合わせて表示描画するやつ
public class backselecter : MonoBehaviour {
	public Sprite[] stespr;
	public SpriteRenderer[] rends;

	// Use this for initialization
	void Start () {
		for (int i = 0; i <= 2; i++) {
			rends [i].sprite = stespr [allstatics.diff];
		}
	}
}
