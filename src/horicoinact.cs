/*
 * Runs a coin spot that pays out per button press. While a "player"-tagged collider is inside,
 * each press of dash or Space takes one of its 3 to 10 charges, adds to allstatics.score and
 * allstatics.zancoin, lowers allstatics.cggnum, and plays its particles and sound. First contact
 * per enable shows the gauge found by tag and stores the spot's position in the static cposi.
 * After the player leaves, a press made while allstatics.dmove is false clears cggnum.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;

public class horicoinact : MonoBehaviour
{
    private int chp;
    private SpriteRenderer spr;
    public Sprite[] ss;
    private AudioSource aud;
    private bool acter;
    private bool del;
    private bool once;
    public GameObject guage;
    public CanvasGroup ggg;
    public GameObject canvasobj;
    public static Vector3 cposi;
    public ParticleSystem part;

    void Start()
    {
        aud = GetComponent<AudioSource>();
        guage = GameObject.FindGameObjectWithTag("horig");
        ggg = guage.GetComponent<CanvasGroup>();
        canvasobj = GameObject.FindGameObjectWithTag("Respawn");
    }

    void OnEnable()
    {
        spr = GetComponent<SpriteRenderer>();
        chp = Random.Range(3, 11);
        acter = false;
        del = false;
        once = false;
        spr.sprite = ss[0];
    }

    void Update()
    {
        if (CrossPlatformInputManager.GetButtonDown("dash") || Input.GetKeyDown(KeyCode.Space))
        {
            if (acter)
            {
                Debug.Log("あたり");
                chp--;
                allstatics.cggnum--;
                allstatics.zancoin++;
                // Each charge adds 50 plus the rounded accel value, so with accel at 4.6 a press
                // scores 55.
                allstatics.score += 30 + (20 +  Mathf.RoundToInt(allstatics.accel));
                part.Play();
                aud.PlayOneShot(aud.clip);
                
                if (chp <= 0)
                {
                    spr.sprite = ss[1];
                    chp = 0;
                    acter = false;
                }
            }
        }

        if (CrossPlatformInputManager.GetButtonDown("dash") || Input.GetKeyDown(KeyCode.Space))
        {
            if (del)
            {
                if (allstatics.dmove == false)
                {
                    allstatics.cggnum = 0;
                    del = false;
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.gameObject.tag == "player")
        {
            if (chp > 0)
            {
                acter = true;
                del = false;
                if (!once)
                {
                    allstatics.cggnum = chp;
                    cposi = this.transform.position;
                    ggg.alpha = 1;
                    // Gauge step per charge; for example, 8 charges give 6 each.
                    horiguageact.kijyun = 48.0f / allstatics.cggnum;
                    once = true;
                    allstatics.cgact = true;
                }
            }
        }
    }

    void OnTriggerStay2D(Collider2D c)
    {
        if (chp > 0)
        {
            if (c.gameObject.tag == "player")
            {
                // Re-arms acter during contact only while dmove is true; OnTriggerEnter2D already
                // set it when the player arrived.
                if (allstatics.dmove == true)
                {
                    acter = true;
                }
            }
        }
    }

    void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject.tag == "player")
        {
            del = true;
            acter = false;
            // Clears allstatics.boxnum, which boxact uses, rather than cggnum; cggnum is cleared
            // only by the dash press in Update.
            allstatics.boxnum = 0;
        }
    }
}
