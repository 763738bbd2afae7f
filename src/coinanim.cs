/*
 * Counts the run's coin gain up on a label: AnimationStart snapshots allstatics.zancoin and starts
 * CoinAnim, which adds one per 0.01 s with a sound, while Update shows the running figure.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class coinanim : MonoBehaviour
{
    public Text sss;
    int cs;
    int coi;
    public AudioSource scoreSE;
    int counter;

    void OnEnable()
    {
        // Each enable starts a fresh count, as the score tally beside it does.
        counter = 0;
        coi = 0;
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            counter++;
        }

        // Shows the total directly, e.g. 37 coins as ':037', since the label no longer waits for
        // the count.
        if (counter >= 2) //クリック時の即カウント
        {
            StopCoroutine("CoinAnim");
            sss.text = ":" + allstatics.zancoin.ToString("000");
        }
        else
        {
            sss.text = ":" + coi.ToString("000");
        }
    }
    void AnimationStart()
    {
        cs = allstatics.zancoin;
        StartCoroutine("CoinAnim");
    }
    IEnumerator CoinAnim()
    {
        if (allstatics.zancoin > 0){
            // Loops to the snapshot cs, so changes to zancoin during the count do not lengthen it.
            for (int i = 1; i <= cs; i++)
            {
                coi += 1;
                scoreSE.PlayOneShot(scoreSE.clip);
                yield return new WaitForSeconds(0.01f);
            }
        }
        else if (allstatics.zancoin <= 0)
        {
            yield return new WaitForSeconds(1);
        }
        StopCoroutine("CoinAnim");
        yield return new WaitForSeconds(0.01f);
    }
}
