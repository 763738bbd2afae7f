/*
 * Runs a timed treasure box. Each time it is enabled it rolls a rarity value and a coin flip,
 * picks an item index from a range set by allstatics.diff, and sets the box's colour and hit
 * points to match. While a "player"-tagged collider stays in its trigger, the hit points and the
 * shared allstatics.boxnum drain with elapsed time, and first contact shows the gauge found by
 * tag. Once hit points reach zero, Update opens the box and spawns the item.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;

public class boxact : MonoBehaviour
{
    /// <summary>
    /// Remaining hit points, drained by one per second of contact, so a value of 2.5 means about
    /// two and a half seconds of standing on the box.
    /// </summary>
    private float chp;
    private SpriteRenderer spr;
    public Sprite ss;
    private bool acter;
    private bool del;
    private bool once;
    /// <summary>
    /// Guards the reward so Update grants it once per enable, even though chp stays at zero on
    /// every later frame.
    /// </summary>
    private bool checker;
    public GameObject guage;
    public CanvasGroup ggg;

    public Sprite[] close;
    public Sprite[] opened;

    public GameObject canvasobj;

    artsDatabase adb;
    float rear;
    int id;
    int waku;
    int boxcolor;

    public GameObject takara;
    SpriteRenderer tsp;

    public float smax;
    public float amax;
    public float bmax;

    void Start()
    {
        adb = GetComponent<artsDatabase>();
        tsp = takara.GetComponent<SpriteRenderer>();
        guage = GameObject.FindGameObjectWithTag("horig");
        ggg = guage.GetComponent<CanvasGroup>();
        canvasobj = GameObject.FindGameObjectWithTag("Respawn");
    }

    void OnEnable()
    {
        rear = Random.Range(0.0f, bmax);
        // waku is 0 or 1, because the integer overload of Random.Range excludes its maximum.
        waku = Random.Range(0, 2);
        chp = Random.Range(1, 3);
        Otakaradecader();
        spr = GetComponent<SpriteRenderer>();
        spr.sprite = close[boxcolor];
        acter = false;
        del = false;
        once = false;
        checker = true;
    }

    void Update ()
    {
        if (chp <= 0)
        {
            spr.sprite = opened[boxcolor];
            chp = 0.0f;
            if(checker)
            {
                // The item sprite is set on the takara object before it is copied, so the new
                // instance shows the icon for this id.
                tsp.sprite = adb.arts[id].artsIcon;
                allstatics.karibox[id]++;
                Instantiate(takara, this.transform.position, this.transform.rotation);
                checker = false;
            }
            acter = false;
        }

        if (CrossPlatformInputManager.GetButtonDown("dash") || Input.GetKeyDown(KeyCode.Space))
        {
            if (del)
            {
                if(allstatics.dmove == false)
                {
                    allstatics.boxnum = 0;
                    del = false;
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.gameObject.tag == "player")
        {
            acter = true;
            del = false;
            if (!once)
            {
                // Bonus points grow with the square of boxcolor: colour 2 gives 2000, colour 1
                // gives 500 and colour 0 gives 0.
                allstatics.boxpnt = boxcolor * boxcolor * 500;
                allstatics.boxnum = chp;
                ggg.alpha = 1;
                // Gauge step per unit of box hit points; for example, a boxnum of 2.0 gives 24.
                horiguageact.kijyun = 48.0f / allstatics.boxnum;
                once = true;
                allstatics.bxact = true;

            }
        }
    }

    void OnTriggerStay2D(Collider2D c)
    {
        if (chp > 0)
        {
            if (c.gameObject.tag == "player")
            {
                acter = true;
                chp -= 1 * Time.deltaTime;
                allstatics.boxnum -= 1 * Time.deltaTime;
            }
        }
    }

    void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject.tag == "player")
        {
            del = true;
            acter = false;
        }
    }

    /// <summary>
    /// Chooses id from index bands picked by allstatics.diff and by which band rear falls into (up
    /// to smax, up to amax, or up to bmax). waku splits the lowest and highest bands into two index
    /// ranges, except the highest band when diff is 3. Integer Random.Range excludes its maximum,
    /// so Range(0, 7) yields 0 to 6. A diff other than 0 to 3 leaves id at its previous value.
    /// </summary>
    void Otakaradecader()
    {
        if (allstatics.diff == 0)
        {
            if (rear <= smax)
            {
                if (waku == 0)
                {
                    id = Random.Range(0, 7);

                }
                else
                {
                    id = Random.Range(67, 70);

                }
            }
            else  if (rear > smax && rear <= amax)
            {
                id = Random.Range(20, 30);
            }

            if (rear > amax && rear <= bmax)
            {
                if (waku == 0)
                {
                    id = Random.Range(48, 53);

                }
                else
                {
                    id = Random.Range(79, 86);

                }
            }
        }
        else if (allstatics.diff == 1)
        {
            if (rear <= smax)
            {
                if (waku == 0)
                {
                    id = Random.Range(7, 13);

                }
                else
                {
                    id = Random.Range(75, 79);

                }
            }
            else if (rear > smax && rear <= amax)
            {
                id = Random.Range(30, 40);
            }

            if (rear > amax && rear <= bmax)
            {
                if (waku == 0)
                {
                    id = Random.Range(53, 58);

                }
                else
                {
                    id = Random.Range(86, 93);

                }
            }
        }
        else if (allstatics.diff == 2)
        {
            if (rear <= smax)
            {
                if (waku == 0)
                {
                    id = Random.Range(13, 20);

                }
                else
                {
                    id = Random.Range(70, 75);

                }
            }
            else if (rear > smax && rear <= amax)
            {
                id = Random.Range(40, 48);
            }

            if (rear > amax && rear <= bmax)
            {
                if (waku == 0)
                {
                    id = Random.Range(58, 67);

                }
                else
                {
                    id = Random.Range(93, 99);

                }
            }
        }
        else if (allstatics.diff == 3)
        {
            if (rear <= smax)
            {
                if (waku == 0)
                {
                    id = Random.Range(99, 106);

                }
                else
                {
                    id = Random.Range(128, 132);

                }
            }
            else if (rear > smax && rear <= amax)
            {
                id = Random.Range(106, 116);
            }

            if (rear > amax && rear <= bmax)
            {
                id = Random.Range(116, 128);

            }
        }

        // Colour and hit points follow the same bands as the item. rear up to smax gives colour 2
        // with 1.5 to 3 hit points, the middle band gives colour 1 with 1 to 3, and the top band
        // gives colour 0 with 0.5 to 3.
        if (rear > smax && rear <= amax)
        {
            chp = Random.Range(1.0f, 3.0f);
            boxcolor = 1;
        }
        else if (rear > amax && rear <= bmax)
        {
            chp = Random.Range(0.5f, 3.0f);
            boxcolor = 0;
        }
        else if (rear <= smax)
        {
            chp = Random.Range(1.5f, 3.0f);
            boxcolor = 2;
        }
    }
}
