/*
 * Tallies the end-of-run results on the score panel. OnEnable snapshots score, distance,
 * acceleration and coin gain plus the stored bests for the current difficulty; AnimationStart runs
 * ScoreCounter, which counts each figure up in turn with a sound per step while Update shows the
 * running values. Two clicks jump every figure to its final value and set the Animator's skip
 * flag, and once a running value passes its old best a marker is placed on that figure's button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using GooglePlayGames;
using UnitySampleAssets.CrossPlatformInput;

public class scoreanim : MonoBehaviour
{
    public Text[] sss;
    int samari;
    float jiacl;
    string[] cont;
    int counter;
    int cs;
    int coi;

    Animator animator;
    public AudioSource scoreSE;

    public GameObject newr;
    public GameObject[] btns;

    public Image gu;
    int temochin;

    int[] nums = new int[3];
    int[] jisu = new int[2];

    float vel = 10.0f;
    float[] oldscr = new float[3];
    bool[] hiact = new bool[3];
    void OnEnable()
    {
        animator = this.GetComponent(typeof(Animator)) as Animator;
        animator.SetBool("skip", false);
        // The score is split into hundreds and remainder so the count moves 100 per step; e.g.
        // 12345.6 gives nums[0] 123 and samari 45, and 123 × 100 + 45 = 12345.
        nums[0] = Mathf.FloorToInt(allstatics.score * 0.01f);
        samari = Mathf.FloorToInt(allstatics.score % 100f);
        nums[1] = Mathf.FloorToInt(allstatics.takasa);
        // Acceleration counts in tenths: 2.37 becomes 24 steps, shown as 2.4.
        nums[2] = Mathf.RoundToInt(allstatics.accel * 10.0f);
        coi = 0;
        // Each enable starts a fresh tally: no clicks counted and nothing counted up yet.
        counter = 0;
        jisu[0] = 0;
        jisu[1] = 0;
        jiacl = 0;
        // The held coin count is read once and shown beside the counted gain, e.g. '250 + 12'.
        temochin = allstatics.coin;
        // A diff outside 0–3 leaves oldscr holding the values from the previous enable.
        if (allstatics.diff == 0)
        {
            oldscr[0] = allstatics.hiscore;
            oldscr[1] = allstatics.hitakasa;
            oldscr[2] = allstatics.hiaccel;
        }else if(allstatics.diff == 1){
            oldscr[0] = allstatics.hiscore1;
            oldscr[1] = allstatics.hitakasa1;
            oldscr[2] = allstatics.hiaccel1;
        }else if(allstatics.diff == 2){
            oldscr[0] = allstatics.hiscore2;
            oldscr[1] = allstatics.hitakasa2;
            oldscr[2] = allstatics.hiaccel2;
        }else if(allstatics.diff == 3){
            oldscr[0] = allstatics.hiscore3;
            oldscr[1] = allstatics.hitakasa3;
            oldscr[2] = allstatics.hiaccel3;
        }
        cs = allstatics.zancoin;
        // Rearms all three record markers for this showing.
        for (int i = 0; i <= 2; i++)
        {
            hiact[i] = true;
        }
    }
    /// <summary>
    /// Parents a copy of newr to button c, keeping its local layout, and disarms marker c so it
    /// appears at most once per enable.
    /// </summary>
    void Nodeact(int c)
    {
        GameObject mark = Instantiate(newr);
        mark.transform.SetParent(btns[c].transform, false);
        hiact[c] = false;
    }
    void Update()
    {
        // counter counts left clicks since the last enable.
        if (Input.GetMouseButtonDown(0))
        {
            counter++;
        }

        if (counter >= 2) //クリック時の即カウント
        {
            StopCoroutine("ScoreCounter");
            // The tally jumps to where its count ends, so the record markers below still compare.
            jisu[0] = nums[0] * 100 + samari;
            jisu[1] = nums[1];
            jiacl = nums[2] * 0.1f;
            sss[0].text = allstatics.score.ToString("00000000");
            // Distance and acceleration use the same forms as the count: floored metres and one
            // decimal.
            sss[1].text = Mathf.FloorToInt(allstatics.takasa) + "m";
            sss[2].text = (Mathf.Round(allstatics.accel * 10) / 10).ToString("0.0");
            sss[3].text = temochin + " + " + allstatics.zancoin.ToString();
            gu.raycastTarget = false;
            animator.SetBool("skip", true);
        }
        else
        {
            sss[0].text = jisu[0].ToString("00000000");
            sss[1].text = jisu[1] + "m";
            sss[2].text = jiacl.ToString("0.0");
            sss[3].text = temochin + " + " + coi.ToString();
        }
        // Compares the running tally, so the marker appears the moment the count passes the old
        // best, or at once when a double click has skipped to the end.
        if (hiact[0] && jisu[0] > oldscr[0])
        {
            // The one-pass loop calls Nodeact once; it clears hiact[0], so later frames skip this
            // block.
            for (int j = 0; j <= 0; j++)
            {
                Nodeact(j);
            }
        }
        if (hiact[1] && jisu[1] > oldscr[1])
        {
            for (int j = 0; j <= 0; j++)
            {
                Nodeact(1);
            }
        }
        if (hiact[2] && jiacl > oldscr[2])
        {
            for (int j = 0; j <= 0; j++)
            {
                Nodeact(2);
            }
        }
    }
    IEnumerator ScoreCounter()
    {
        //loopを制御したいのでWhile
        while  (true)  {
            gu.raycastTarget = true;
            // A value of zero or less skips its count and waits one second instead.
            if (allstatics.score > 0)
            {
                for (int g = 1; g <= nums[0]; g += 1)
                {
                    jisu[0] += 100;
                    scoreSE.PlayOneShot(scoreSE.clip);
                    yield return new WaitForSeconds(0.01f);
                }
                // The remainder lands in one step after the hundreds, ending on the exact total.
                jisu[0] += samari;
                scoreSE.PlayOneShot(scoreSE.clip);
            }
            else if (allstatics.score <= 0)
            {
                yield return new WaitForSeconds(1);
            }
            yield return new WaitForSeconds(0.2f);

            if (allstatics.takasa > 0)
            {
                for (int h = 1; h <= nums[1]; h += 1)
                {
                    jisu[1] += 1;
                    scoreSE.PlayOneShot(scoreSE.clip);
                    yield return new WaitForSeconds(0.01f);
                }
            }
            else if (allstatics.takasa <= 0)
            {
                yield return new WaitForSeconds(1);
            }
            yield return new WaitForSeconds(0.2f);

            if (allstatics.accel > 0)
            {
                for (int k = 1; k <= nums[2]; k += 1)
                {
                    jiacl += 0.1f;
                    scoreSE.PlayOneShot(scoreSE.clip);
                    yield return new WaitForSeconds(0.01f);
                }
            }
            else if (allstatics.accel <= 0)
            {
                yield return new WaitForSeconds(1);
            }
            yield return new WaitForSeconds(0.2f);

            if (allstatics.zancoin > 0){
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
            // raycastTarget on gu is true only while the count runs.
            gu.raycastTarget = false;
            // Stopping by name ends this run at the next yield, so the while loop never starts a
            // second count.
            StopCoroutine("ScoreCounter");
          	yield return new WaitForSeconds(0.01f);
      	}
    }

    void AnimationStart()
    {
        // Started by name so that the string-based StopCoroutine calls can halt it.
        StartCoroutine("ScoreCounter");
    }
}
