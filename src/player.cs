/*
 * Runs a side-scrolling stepping character. Each accepted dash press (the "dash" button or Space)
 * spawns one new column of pooled tiles 2.56 units ahead, places hazards, coins, boxes and
 * background props for the current difficulty, and then moves the character one 0.32 step to the
 * right in coroutines. Run-wide state is held in static fields of allstatics (difficulty, stats,
 * score, timer, combo, target position), which this class reads and writes every frame. Awake and
 * Start set up the run, Update handles difficulty scaling and input, and PlayerLifeWork ends the
 * run once the timer runs out. A bonus-room counter system (LuckRoom, bnsrd, bnscnt) switches
 * coin, point and box spawning between normal and bonus modes.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;
using UnityEngine.UI;

public class player : MonoBehaviour
{
    /// <summary>
    /// True while a step is in progress. A dash press is ignored while it is set, and Moving clears
    /// it once the step ends.
    /// </summary>
    [SerializeField]
    public static bool movenow;
    public static bool moving = false;
    float dis;

    public GameObject mannaka;
    public Light maplgt;
    public Camera cam;
    public float movedist;
    public float mvcrt;
    float nowy;
    public float mdx;
    public Vector3 koreda;
    /// <summary>
    /// Set on the first accepted dash. That dash targets (0.32, 0) instead of one tile above
    /// allstatics.posi.
    /// </summary>
    bool firstdash = false;
    public Text nokoriyuka;
    public GameObject spark;
    public GameObject press;
    public GameObject turara;
    /// <summary>
    /// Column counters for the press tiles (difficulty 2) and the turara runs (difficulty 3).
    /// </summary>
    int ton, turaranum;
    public GameObject[] ten;
    public GameObject[] zim;
    public GameObject ts, zs;
    /// <summary>
    /// Random vertical offset for the current column, reset to 0 at the end of each Yukadashi. One
    /// signed 0.16 term plus an optional -0.24 term gives values from -0.40 to +0.16.
    /// </summary>
    float zure;
    /// <summary>
    /// Columns left before the next safe column. Yukadashi counts it down and rerolls it from 3 up
    /// to tenluc.
    /// </summary>
    int danger;
    int anzen;
    float dzim, dten;
    public GameObject gene;
    SpriteRenderer spr;
    bool canhit = true;
    /// <summary>
    /// Sprite alpha, reapplied every frame by PlayerLifeWork. The value 1 is fully opaque.
    /// </summary>
    float invisi = 1f;
    bool inacter = false;
    public GameObject batankyu;
    /// <summary>
    /// Guard that lets the run-ending steps run only once.
    /// </summary>
    bool over;
    public Sprite[] himas,walks, walks2, stands, jumps, opener, hurry;
    public GameObject smork;
    public AudioSource dashSE;
    int countist;
    float zeroer = 1.0f;
    float yVelocity = 0.3f;
    float koko, made;

    //back
    public int nanido;
    /// <summary>
    /// Difficulty weight set in Awake: 0, 2, 4 and 4 for diff 0 to 3. It feeds tenluc, the rune
    /// odds and the point and box odds.
    /// </summary>
    int lv;
    public GameObject[] flonts, cents, lights, runes;
    public GameObject[] flonts1, cents1, lights1, runes1;
    
    public GameObject[] flonts2 , lights2, runes2, lows;
    public GameObject cents2;
    int fptn;
    public GameObject[] flonts3, cents3, lights3, runes3;

    int rand;
    /// <summary>
    /// Prop counters start part-way up, so the first props appear after a few dashes. For example,
    /// couns 3 reaches the threshold of 5 on the second dash.
    /// </summary>
    int couns = 3, cencouns = 10, lgtcouns = 12, runecouns = 2;
    public GameObject flss, blss, llss, cn;
    int coincouns = 0;
    int horand;
    int bxrand;
    int crand;
    int cmaisu;
    int crate;
    public GameObject horip, box;
    public AudioSource coinSE;

    float flm;
    int lucky;
    int tenluc;
    float enemax, pgx;
    bool open;
    float dashp;
    /// <summary>
    /// Frames spent on each half of a step. It is set from agi in Start.
    /// </summary>
    int framenum;
    public GameObject getcoin;
    public GameObject comboheal;
    public Text ccc;
    float cmbhlp;

    public int band;

    public bool dlock = false;

    /// <summary>
    /// Bonus room selector: 0 is the coin-and-point room, 1 is the box room, and any other value
    /// means no room. bnscnt counts the columns left until the room starts.
    /// </summary>
    int bnsrd;
    int bnscnt;
    int horicouns;
    int boxcouns;
    public GameObject[] bnsobj;

    /// <summary>
    /// Toggles so that each room's bnsobj prefab is spawned once when the room opens and once when
    /// it closes.
    /// </summary>
    bool bnsflg;

    private void Awake()
    {
        // Empties the prop arrays that belong to other difficulties and tints the light and
        // camera. runes is kept at every difficulty because Yukadashi places runes[0] on safe
        // columns whatever diff is.
        if (allstatics.diff == 0)
        {
            flonts1 = new GameObject[0];
            cents1 = new GameObject[0];
            lights1 = new GameObject[0];
            runes1 = new GameObject[0];
            lv = 0;
        }
        else if (allstatics.diff == 1)
        {
            flonts = new GameObject[0];
            cents = new GameObject[0];
            lights = new GameObject[0];
            maplgt.color = new Vector4(0.65f, 1f, 1f, 1f);
            maplgt.range = 6;
            cam.backgroundColor = new Vector4(0.1f, 0.3f, 0.3f, 1f);
            lv = 2;
        }
        else if(allstatics.diff == 2)
        {
            flonts = new GameObject[0];
            cents = new GameObject[0];
            lights = new GameObject[0];
            maplgt.color = new Vector4(0.22f, 0.31f, 0.45f, 1);
            maplgt.range = 6;
            cam.backgroundColor = new Vector4(0.5f, 0.5f, 0.6f, 1f);
            lv = 4;
        }
        else if(allstatics.diff == 3)
        {
            flonts = new GameObject[0];
            cents = new GameObject[0];
            lights = new GameObject[0];
            maplgt.color = new Vector4(0.62f, 0.71f, 0.8f, 1f);
            maplgt.range = 6;
            cam.backgroundColor = new Vector4(0.5f, 0.9f, 1f, 1f);
            lv = 4;
        }
    }
    // Use this for initialization
    void Start()
    {
        band = 0;

        // Maps agility to frames per half-step: higher agi gives faster steps. For example, agi 8
        // gives 4, so a step lasts 2 × 4 + 1 = 9 frames in Moving.
        if (allstatics.agi <= 3)
        {
            framenum = 6;
        }
        else if (allstatics.agi > 3 && allstatics.agi <= 6)
        {
            framenum = 5;
        }
        else if (allstatics.agi > 6 && allstatics.agi <= 10)
        {
            framenum = 4;
        }
        else if (allstatics.agi > 10 && allstatics.agi <= 15)
        {
            framenum = 3;
        }
        else if (allstatics.agi > 15)
        {
            framenum = 2;
        }

        open = false;

        allstatics.vec = new Vector3(0, 0);
        allstatics.score = 0;
        allstatics.prescr = 0;
        allstatics.bnum = 0;
        // The timer starts full. enemax is also its cap and the threshold for the hurry animation.
        enemax = 15f + allstatics.eng;
        allstatics.timer = enemax;
        allstatics.accel = 1f;

        allstatics.subacl = 0f;

        allstatics.takasa = 0;
        allstatics.zancoin = 0;
        couns = 3;
        cencouns = 10;
        lgtcouns = 12;
        runecouns = 2;
        coincouns = 0;
        // Coin spacing is 3 to 40 columns, and the coin run length is 1 to 3, because the int
        // Random.Range excludes its maximum.
        crand = Random.Range(3, 41);
        cmaisu = Random.Range(1, 4);
        crate = Random.Range(0, 101);
        spr = GetComponent<SpriteRenderer>();

        allstatics.dmove = false;
        movenow = false;
        zure = 0;
        // The first safe column arrives after 1 to 7 columns.
        danger = Random.Range(1, 8);
        // Spawn x sits 2.56 (eight 0.32 tiles) ahead of the player. It is recomputed on every
        // dash.
        pgx = gameObject.transform.position.x + 2.56f;
        // Places one centre prop at the start, so the background is filled before the first 10
        // dashes.
        firstGenerator();
            StartCoroutine("standAnim");

        // Luck bonus is half of luc, rounded. It lengthens ton and shortens the coin, point and
        // box waits.
        lucky = Mathf.RoundToInt(allstatics.luc / 2);

        ton = Random.Range(5 + lucky, 8 + lucky);
        // Upper bound shrinks with luck. For example, lucky 4 gives 3 to 9 turara.
        turaranum = Random.Range(3, 12 - Mathf.RoundToInt(lucky / 2));

        // Arms the one-time run end in PlayerLifeWork.
        over = true;
        mannaka.SetActive(true);

        flm = (.2f / (allstatics.agi * 0.5f * 4)) * (Application.targetFrameRate/60);
        // Rolls the first bonus-room countdown before any column is spawned.
        LuckRoom();
    }
    
    void Update()
    {
        int j = Random.Range(0, 20);

        // Upper bound for the next danger roll. It grows with nanido and lv, shrinks with luck,
        // and has a floor of 3. For example, nanido 6, lucky 2 and lv 4 give 11, so danger is
        // rolled from 3 to 10.
        tenluc = 3 + nanido - lucky + lv;

        if(tenluc <= 3)
        {
            tenluc = 3;
        }

        // Distance in 0.32 tile units.
        allstatics.takasa = gameObject.transform.position.x / 0.32f;

        // nanido follows score / 3000 (score 9000 gives 3). Once it reaches 30 it stays pinned
        // there and is no longer recomputed.
        if (nanido >= 30)
        {
            nanido = 30;
        }else
        {
            nanido = Mathf.RoundToInt(allstatics.score / 3000);
        }
        
        // accel is 1 + score / 20000 + subacl. Once it reaches 5 it is held at 5.
        if (allstatics.accel >= 5)
        {
            allstatics.accel = 5;
        }else
        {
            allstatics.accel = 1 + (allstatics.score / 20000) + allstatics.subacl;
        }

        if (movenow)
        {
            dashp += (10) * Time.deltaTime;
        }

        // A dash is accepted only when no step is running and allstatics.dmove is false. pgx is
        // refreshed before Yukadashi and the Backflont calls, so the column and props spawn ahead
        // of the current x. Moving starts last, after the new target is set.
        if (CrossPlatformInputManager.GetButtonDown("dash") || Input.GetKeyDown(KeyCode.Space))
        {
            if (!movenow && !allstatics.dmove)
            {
                dashp = 0;
                pgx = gameObject.transform.position.x + 2.56f;
                movenow = true;
                moving = true;
                Yukadashi(allstatics.diff);
                if (firstdash)
                {
                    // The target is one tile above the current posi. Moving compares posi against
                    // the player's y to choose walk, drop or climb.
                    allstatics.vec = allstatics.posi + new Vector3(0, 0.32f);
                }else
                {
                    firstdash = true;
                    allstatics.vec = new Vector3(0.32f, 0);
                }
                movedist = allstatics.posi.y + 0.32f;
                nowy = gameObject.transform.position.y;
                mdx = gameObject.transform.position.x + 0.32f;
                if (allstatics.diff == 0)
                {
                    // Background props use the prop set for the current difficulty.
                    Backflont();
                }else if (allstatics.diff == 1)
                {
                    Backflont1();
                }else if (allstatics.diff == 2)
                {
                    Backflont2();
                }else if (allstatics.diff == 3)
                {
                    Backflont3();
                }
                StartCoroutine("Moving");
            }
        }

        if (CrossPlatformInputManager.GetButtonDown("dash") || Input.GetKeyDown(KeyCode.Space))
        {
            // While dmove is set, a press plays the idle pose instead of stepping.
            if (!movenow && allstatics.dmove)
            {
                StartCoroutine("HimasAnim");
            }
        }

        dis = Vector2.Distance(allstatics.vec, transform.position);

        PlayerLifeWork();
    }

    /// <summary>
    /// Spawns one column per dash. i is allstatics.diff and selects the ten, zim and ts/zs tile
    /// prefabs. Every column counts down danger and bnscnt and adds one to combo.
    /// </summary>
    void Yukadashi(int i)
    {
        allstatics.bnum++;
        danger--;
        bnscnt--;
        allstatics.combo++;
        zure += (Random.Range(-1, 2) * 0.16f + Random.Range(-1, 1) * 0.24f);

        if (danger > 0)
        {
 

            // For diff 0 and 1, the column is a plain pair of tiles, both shifted by zure.
            if (i <= 1)
            {
                var ground = ObjectPool.instance.GetGameObject(ten[i], new Vector3(pgx, ts.transform.position.y + zure), gameObject.transform.rotation);
                ground.transform.parent = ts.transform;
                ObjectPool.instance.GetGameObject(zim[i], new Vector3(pgx, zs.transform.position.y + zure), gameObject.transform.rotation);
            }else if(i == 2)
            {
                // For diff 2, every ton columns a press tile replaces the upper tile. The lower
                // tile uses half of zure and is lowered 0.16.
                ton--;
                if (ton <= 0)
                {
                    var pground = ObjectPool.instance.GetGameObject(press, new Vector3(pgx, ts.transform.position.y + (zure / 2) + 0.16f), gameObject.transform.rotation);
                    pground.transform.parent = ts.transform;
                    ObjectPool.instance.GetGameObject(zim[i], new Vector3(pgx, zs.transform.position.y + (zure / 2) - 0.16f), gameObject.transform.rotation);
                    ton = Random.Range(5 + lucky, 8 + lucky);
                } else if(ton > 0)
                {
                    var ground = ObjectPool.instance.GetGameObject(ten[i], new Vector3(pgx, ts.transform.position.y + zure), gameObject.transform.rotation);
                    ground.transform.parent = ts.transform;
                    ObjectPool.instance.GetGameObject(zim[i], new Vector3(pgx, zs.transform.position.y + zure), gameObject.transform.rotation);
                }
            }else if (i == 3)
            {
                // For diff 3, once ton reaches 0, each column adds a turara tile 0.32 below the
                // upper tile until turaranum runs out. Then ton and turaranum are rerolled.
                ton--;
                float p = 0;
                if (ton <= 0)
                {
                    // Rare nudge: ct 1 or 2 out of 150 moves this column up or down 0.16.
                    int ct = Random.Range(0, 150);
                    if (ct == 1)
                    {
                        p = .16f;
                    }else if (ct == 2)
                    {
                        p = - 0.16f;
                    }else
                    {
                        p = 0;
                    }
                    var bground = ObjectPool.instance.GetGameObject(turara, new Vector3(pgx, ts.transform.position.y + zure - 0.32f + p), gameObject.transform.rotation);
                    bground.transform.parent = ts.transform;
                    turaranum--;
                    if (turaranum <= 0)
                    {
                        ton = Random.Range(5 + lucky, 8 + lucky);
                        turaranum = Random.Range(3, 9 + Mathf.RoundToInt(nanido / 2) - Mathf.RoundToInt(lucky / 2));
                    }
                }
                // The normal tiles are still spawned under the turara, shifted by the same p.
                var bzround = ObjectPool.instance.GetGameObject(ten[i], new Vector3(pgx, ts.transform.position.y + zure + p), gameObject.transform.rotation);
                bzround.transform.parent = ts.transform;
                ObjectPool.instance.GetGameObject(zim[i], new Vector3(pgx, zs.transform.position.y + zure + p), gameObject.transform.rotation);
            }
            // Boxes can appear on normal columns. Safe columns choose between boxes and points
            // below.
            BoxGenerator();
        }
        else if (danger <= 0)
        {
            // Safe column: zure is not used. With 50/50 odds, either the upper tile is raised 0.32
            // or the lower tile is lowered 0.32.
            int hpr = Random.Range(0, 100);
            int bzm = Random.Range(0, 100);
            // A rune is added when anzen is 0 (upper, flipped 180°) or 1 (lower). The chance is 2
            // in 10 + nanido × lv, so at diff 0 it is always 2 in 10.
            anzen = Random.Range(0, 10 + nanido * lv);
            dten = 0;
            dzim = 0;
            if(hpr < 50)
            {
                dten = 0.32f;
            }else if(hpr >= 50)
            {
                dzim = -0.32f;
            }
            if (anzen == 0)
            {
                var runeup = ObjectPool.instance.GetGameObject(runes[0], new Vector3(pgx, ts.transform.position.y + dten - 0.32f), Quaternion.Euler(0, 0, 180));
                runeup.transform.parent = ts.transform;
            }
            else if(anzen == 1)
            {
                var runedown = ObjectPool.instance.GetGameObject(runes[0], new Vector3(pgx, zs.transform.position.y + dten), Quaternion.Euler(0, 0, 0));
                runedown.transform.parent = zs.transform;
            }    
            var ground = ObjectPool.instance.GetGameObject(ten[i], new Vector3(pgx, ts.transform.position.y + dten), gameObject.transform.rotation);
            ground.transform.parent = ts.transform;
            ObjectPool.instance.GetGameObject(zim[i], new Vector3(pgx, zs.transform.position.y + dzim), gameObject.transform.rotation);
            
            // Next safe column comes after 3 to tenluc - 1 columns.
            danger = Random.Range(3, tenluc);
            if (bzm < 50)
            {
                BoxGenerator();
            }else if(bzm >= 50)
            {
                HoriPointGenerator();
            }
        }
        // Coins are considered on every column, in both normal and bonus mode.
        CoinGenerator();
        // Clears the offset so it does not carry into the next column.
        zure = 0;

        // bnsrd above 1 means no bonus room is pending. The countdown is then simply rerolled. For
        // rooms 0 and 1, bnscnt keeps falling below 0 and the bonus branches of the generators
        // take over.
        if (bnsrd > 1 && bnscnt <= 0)
        {
            LuckRoom();
        }

        // Runs after combo was incremented, so it fires at combo 10, 20 and so on. For example,
        // cur 10 at combo 20 adds (0.3 + 0.3) × 2 = 1.2 s.
        if(allstatics.combo % 10 == 0)
        {
            cmbhlp = (allstatics.cur * 0.03f + 0.3f) * (allstatics.combo / 10);
            allstatics.timer += cmbhlp;
            comboheal.SetActive(true);
            ccc.text = "\n+" + cmbhlp.ToString("0.0") + "s";
        }
    }

    void PlayerLifeWork()
    {
        spr.color = new Vector4(1, 1, 1, invisi);
        // With the timer out and no awaker, a batankyu is spawned once, combo and timer are zeroed
        // and the player is destroyed. With awaker set, the timer is only held at 0.
        if (allstatics.timer <= 0 && over && !allstatics.awaker)
        {
            canhit = true;
            for (int i = 0; i <= 0; i++)
            {
                Instantiate(batankyu,gameObject.transform.position,gameObject.transform.rotation);
                over = false;
            }
            allstatics.combo = 0;
            allstatics.timer = 0;
            Destroy(this.gameObject);
        }
        else if (allstatics.timer <= 0 && over && allstatics.awaker)
        {
            allstatics.timer = 0;
        }

        // While kokoku is 3, alpha moves 3 per second toward 1 and then back below 0. inacter
        // flips the direction at each end, which makes the sprite blink.
        if (adsact.kokoku == 3)
        {
            if (!inacter)
            {
                invisi += 3 * Time.deltaTime;
            }else if (inacter)
            {
                invisi -= 3 * Time.deltaTime;
            }

            if (invisi < 0)
            {
                inacter = false;
            }
            else if (invisi >= 1)
            {
                inacter = true;
            }
        }else if(adsact.kokoku == 3 && allstatics.timer >= enemax)
        {
            allstatics.timer = enemax;
            allstatics.awaker = false;
            canhit = true;
            invisi = 1f;
        }
        else if (adsact.kokoku == 0 && allstatics.timer >= enemax)
        {
            allstatics.timer = enemax;
        }
        else if (adsact.kokoku == 1 || adsact.kokoku == 2)
        {
            allstatics.awaker = false;
            canhit = true;
            for (int i = 0; i <= 0; i++)
            {
                Instantiate(batankyu, gameObject.transform.position, gameObject.transform.rotation);
                over = false;
            }
            allstatics.combo = 0;
            allstatics.timer = 0;
            Destroy(this.gameObject);
        }
        
        // Restores a fully opaque sprite.
        if (adsact.kokoku == 0)
        {         
            invisi = 1f;
            inacter = false;
        }
    }
    
    /// <summary>
    /// Moves the player 0.32 right over 2 × framenum frames. It compares y - 0.32 with the target
    /// y. Level means walk: rise by mvcrt with 0.16 x, then 0.16 x. A lower target means forward
    /// first, then drop. A higher target means climb with 0.08 x, then 0.24 x. Clearing movenow at
    /// the end ends the loop after one pass and lets the next dash in.
    /// </summary>
    IEnumerator Moving()
    {
        while (movenow && !allstatics.dmove)
        {
            for (int i = 0; i < 1; i++)
            {
                koreda = allstatics.posi;
            }
            koko = gameObject.transform.position.y;
            made = gameObject.transform.position.x + 0.32f;
            // Vertical distance to cover, spread evenly over framenum frames. For example, with
            // framenum 4 a level step moves 0.04 x per frame.
            mvcrt = (allstatics.posi.y - gameObject.transform.position.y) + 0.32f;
            if (koko - 0.32f == koreda.y)
            {
                for (int i = 0; i < 1; i++)
                {
                    StartCoroutine("walkAnim");
                }
                for (int i = 0; i < framenum; i++)
                {
                    gameObject.transform.position += new Vector3(0.16f / framenum, mvcrt / framenum);
                    yield return null; ;
                }
                for (int i = 0; i < framenum; i++)
                {
                    gameObject.transform.position += new Vector3(0.16f / framenum, 0);
                    yield return null;
                }
            }
            else if (koko - 0.32f > koreda.y)
            {
                for (int i = 0; i < 1; i++)
                {
                    StartCoroutine("jumpAnim");
                }
                for (int i = 0; i < framenum; i++)
                {
                    gameObject.transform.position += new Vector3(0.16f / framenum, 0);
                    yield return null;
                }
                for (int i = 0; i < framenum; i++)
                {
                    gameObject.transform.position += new Vector3(0.16f / framenum, mvcrt / framenum);
                    yield return null;
                }
            }
            else if (koko - 0.32f < koreda.y)
            {
                for (int i = 0; i < 1; i++)
                {
                    StartCoroutine("jumpAnim");
                }
                for (int i = 0; i < framenum; i++)
                {
                    gameObject.transform.position += new Vector3(0.08f / framenum, mvcrt / framenum);
                    yield return null;
                }
                for (int i = 0; i < framenum; i++)
                {
                    gameObject.transform.position += new Vector3(0.24f / framenum, 0);
                    yield return null;
                }
            }
            yield return null;
            spr.sprite = walks[0];
            movenow = false;
        }
    }

    /// <summary>
    /// Idle loop that runs until stopped by name. It uses six stand frames at 0.1 s while the timer
    /// is at or above a third of enemax, otherwise hurry frames at 0.08 s. While open is set, it
    /// shows the opener frames instead and breaks out as soon as open clears.
    /// </summary>
    IEnumerator standAnim()
    {
        while (true)
        {
            if(allstatics.timer >= enemax / 3)
            {
                for (int i = 0; i <= 5; i++)
                {
                    if (open)
                    {
                        for (int o = 0; o <= 5; o++)
                        {
                            spr.sprite = opener[o];
                            yield return new WaitForSeconds(0.1f);
                            if (!open) break;
                        }
                    }
                    else
                    {
                        spr.sprite = stands[i];
                        yield return new WaitForSeconds(0.1f);
                    }
                }
            }else if(allstatics.timer < enemax / 3)
            {
                for (int i = 0; i <= 5; i++)
                {
                    if (open)
                    {
                        for (int o = 0; o <= 5; o++)
                        {
                            spr.sprite = opener[o];
                            yield return new WaitForSeconds(0.1f);
                            if (!open) break;
                        }
                    }
                    else
                    {
                        spr.sprite = hurry[i];
                        yield return new WaitForSeconds(0.08f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stops the idle loop, plays the dash sound and puffs smoke at the start and end. Six jump
    /// frames at 0.02 s follow, then it stops both step animations and restarts idle. Stopping by
    /// string works here because each of these coroutines is started by its string name.
    /// </summary>
    IEnumerator jumpAnim()
    {
        StopCoroutine("standAnim");
        dashSE.PlayOneShot(dashSE.clip);
        ObjectPool.instance.GetGameObject(smork, transform.position + smork.transform.position, gameObject.transform.rotation);
        for (int i = 0; i <= 5; i++)
        {
            spr.sprite = jumps[i];
            yield return new WaitForSeconds(0.02f);
        }
        ObjectPool.instance.GetGameObject(smork, transform.position + smork.transform.position, gameObject.transform.rotation);
        StopCoroutine("jumpAnim");
        StopCoroutine("walkAnim");
        StartCoroutine("standAnim");
    }

    /// <summary>
    /// Same sequence as jumpAnim, using the walks2 frames.
    /// </summary>
    IEnumerator walkAnim()
    {
        StopCoroutine("standAnim");
        dashSE.PlayOneShot(dashSE.clip);
        ObjectPool.instance.GetGameObject(smork, transform.position + smork.transform.position, gameObject.transform.rotation);
        for (int i = 0; i <= 5; i++)
        {
            spr.sprite = walks2[i];
            yield return new WaitForSeconds(0.02f);
        }
        ObjectPool.instance.GetGameObject(smork, transform.position + smork.transform.position, gameObject.transform.rotation);
        StopCoroutine("walkAnim");
        StopCoroutine("jumpAnim");
        StartCoroutine("standAnim");
    }

    /// <summary>
    /// Shows one random frame of himas for 0.5 s, then returns to idle. Random.Range(0, 15) needs
    /// at least 15 sprites.
    /// </summary>
    IEnumerator HimasAnim()
    {
        StopCoroutine("standAnim");
        dashSE.PlayOneShot(dashSE.clip);
        ObjectPool.instance.GetGameObject(smork, transform.position + smork.transform.position, gameObject.transform.rotation);
        int countimas = Random.Range(0, 15);
        spr.sprite = himas[countimas];
        yield return new WaitForSeconds(0.5f);
        StopCoroutine("HimasAnim");
        StartCoroutine("standAnim");
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        // Touching a tenjyo while canhit zeroes the combo and the timer. The next PlayerLifeWork
        // then ends the run unless awaker is set.
        if(c.gameObject.tag == "tenjyo")
        {
            if (canhit)
            {
                allstatics.combo = 0;
                allstatics.ctime = 0;
                allstatics.timer = 0;
            }
        }
        if(c.gameObject.tag == "coin")
        {
            // The coin returns to the pool before the pickup effect spawns at its position. Score
            // rises by 50 + round(accel), so accel 2.4 gives 52.
            allstatics.zancoin++;
            coinSE.PlayOneShot(coinSE.clip);
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
            ObjectPool.instance.GetGameObject(getcoin, c.transform.position, c.transform.rotation);
            allstatics.score += 30 + (20 + Mathf.RoundToInt(allstatics.accel)) * 1;
        }
        if(c.gameObject.tag == "box")
        {
            // open (set on enter and stay, cleared on exit) drives the opener frames in standAnim.
            open = true;
            
        }
    }

    private void OnTriggerStay2D(Collider2D c)
    {
        if (c.gameObject.tag == "box")
        {
            open = true;
        }
    }

    private void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject.tag == "box")
        {
            open = false;
        }
    }
    //generate

    void Backflont()
    {
        // Each dash advances four counters. Front props spawn every 5 dashes from flonts[0..8] at
        // pgx under flss. Centre props spawn every 10 dashes and lights every 13 dashes, both 0.64
        // further ahead under blss. Runes spawn every 7 dashes. Prefabs keep their own y and z.
        couns++;
        cencouns++;
        lgtcouns++;
        runecouns++;

        if(couns >= 5)
        {
            int c = Random.Range(0, 9);
            var bgflont = ObjectPool.instance.GetGameObject(flonts[c], new Vector3(pgx,flonts[c].transform.position.y,flonts[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = flss.transform;
            couns = 0;
        }
        if(cencouns >= 10)
        {
            int c = Random.Range(0, 3);
            var bgflont = ObjectPool.instance.GetGameObject(cents[c], new Vector3(pgx+ 0.64f, cents[c].transform.position.y, cents[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
            cencouns = 0;
        }
        if(lgtcouns >= 13)
        {
            int c = Mathf.RoundToInt(Random.Range(0, 6) / 10);
            var bgflont = ObjectPool.instance.GetGameObject(lights[c], new Vector3(pgx+ 0.64f, lights[c].transform.position.y, lights[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
            lgtcouns = 0;
        }
        if (runecouns >= 7)
        {
            // Rune props start at index 1, because Yukadashi uses runes[0] as the safe-column
            // rune. Each rune is raised by a random 0 to 1.2.
            int c = Random.Range(1, 9);
            float p = Random.Range(0.00f, 1.20f);
            var bgflont = ObjectPool.instance.GetGameObject(runes[c], new Vector3(pgx + 0.64f, runes[c].transform.position.y + p, runes[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
            runecouns = 0;
        }
    }

    /// <summary>
    /// Same schedule as Backflont with the set-1 arrays: seven front props and runes1[1..3]. Lights
    /// keep their prefab rotation.
    /// </summary>
    void Backflont1()
    {
        couns++;
        cencouns++;
        lgtcouns++;
        runecouns++;

        if (couns >= 5)
        {
            int c = Random.Range(0, 7);
            var bgflont = ObjectPool.instance.GetGameObject(flonts1[c], new Vector3(pgx, flonts1[c].transform.position.y, flonts1[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = flss.transform;
            couns = 0;
        }
        if (cencouns >= 10)
        {
            int c = Random.Range(0, 3);
            var bgflont = ObjectPool.instance.GetGameObject(cents1[c], new Vector3(pgx + 0.64f, cents1[c].transform.position.y, cents1[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
            cencouns = 0;
        }
        if (lgtcouns >= 13)
        {
            int c = Mathf.RoundToInt(Random.Range(0, 6) / 10);
            var bgflont = ObjectPool.instance.GetGameObject(lights1[c], new Vector3(pgx + 0.64f, lights1[c].transform.position.y, lights1[c].transform.position.z), lights1[c].transform.rotation);
            bgflont.transform.parent = blss.transform;
            lgtcouns = 0;
        }
        if (runecouns >= 7)
        {
            int c = Random.Range(1, 4);
            float p = Random.Range(0.00f, 1.20f);
            var bgflont = ObjectPool.instance.GetGameObject(runes1[c], new Vector3(pgx + 0.64f, runes1[c].transform.position.y + p, runes1[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
            runecouns = 0;
        }
    }

    /// <summary>
    /// Set-2 schedule: flonts2 every 10 dashes under blss, lows every 5 under flss, and runes2[0]
    /// every 7 at its prefab y with no parent. The light branch spawns nothing and only resets its
    /// counter.
    /// </summary>
    void Backflont2()
    {
        couns++;
        cencouns++;
        lgtcouns++;
        runecouns++;

        if (couns >= 10)
        {
            int c = Random.Range(0, 2);
            var bgflont = ObjectPool.instance.GetGameObject(flonts2[c], new Vector3(pgx + 0.64f, flonts2[c].transform.position.y, flonts2[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
            couns = 0;
        }
        if (cencouns >= 5)
        {
            int c = Random.Range(0, 3);
            var bgflont = ObjectPool.instance.GetGameObject(lows[c], new Vector3(pgx + 0.64f, lows[c].transform.position.y, lows[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = flss.transform;
            cencouns = 0;
        }
        if (lgtcouns >= 13)
        {
            int c = Mathf.RoundToInt(Random.Range(0, 6) / 10);
            lgtcouns = 0;
        }
        if (runecouns >= 7)
        {
            int c = Random.Range(0, 1);
            float p = Random.Range(0.00f, 1.20f);
            ObjectPool.instance.GetGameObject(runes2[c], new Vector3(pgx + 0.64f, runes2[c].transform.position.y , runes2[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            runecouns = 0;
        }
    }

    /// <summary>
    /// Set-3 schedule with fronts, centres and two lights. It has no rune step.
    /// </summary>
    void Backflont3()
    {
        couns++;
        cencouns++;
        lgtcouns++;
        runecouns++;

        if (couns >= 5)
        {
            int c = Random.Range(0, 8);
            var bgflont = ObjectPool.instance.GetGameObject(flonts3[c], new Vector3(pgx, flonts3[c].transform.position.y, flonts3[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = flss.transform;
            couns = 0;
        }
        if (cencouns >= 10)
        {
            int c = Random.Range(0, 3);
            var bgflont = ObjectPool.instance.GetGameObject(cents3[c], new Vector3(pgx + 0.64f, cents3[c].transform.position.y, cents3[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
            cencouns = 0;
        }
        if (lgtcouns >= 13)
        {
            int c = Random.Range(0, 2);
            var bgflont = ObjectPool.instance.GetGameObject(lights3[c], new Vector3(pgx + 0.64f, lights3[c].transform.position.y, lights3[c].transform.position.z), lights3[c].transform.rotation);
            bgflont.transform.parent = blss.transform;
            lgtcouns = 0;
        }
    }
    
    /// <summary>
    /// Places one centre prop at pgx for the chosen difficulty. Difficulty 2 uses the single cents2
    /// prefab.
    /// </summary>
    void firstGenerator()
    {
        if(allstatics.diff == 0)
        {
            int c = Random.Range(0, 3);
            var bgflont = ObjectPool.instance.GetGameObject(cents[c], new Vector3(pgx, cents[c].transform.position.y, cents[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
        }else if (allstatics.diff == 1)
        {
            int c = Random.Range(0, 3);
            var bgflont = ObjectPool.instance.GetGameObject(cents1[c], new Vector3(pgx, cents1[c].transform.position.y, cents1[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
        }
        else if (allstatics.diff == 2)
        {
            var bgflont = ObjectPool.instance.GetGameObject(cents2, new Vector3(pgx, cents2.transform.position.y, cents2.transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
        }else if (allstatics.diff == 3)
        {
            int c = Random.Range(0, 3);
            var bgflont = ObjectPool.instance.GetGameObject(cents3[c], new Vector3(pgx, cents3[c].transform.position.y, cents3[c].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = blss.transform;
        }
    }

    void CoinGenerator()
    {
        // Normal mode: coincouns counts columns up to crand. From then on, each column gets a coin
        // at (pgx, 0.64) until cmaisu runs out. Only then are the gap and the run length rerolled.
        if(bnscnt > 0)
        {
            coincouns++;
            if(crand <= coincouns)
            {
                var creb = ObjectPool.instance.GetGameObject(cn, new Vector3(pgx, 0.64f), Quaternion.Euler(0, 0, 0));
                creb.transform.parent = zs.transform;
                cmaisu--;
                if(cmaisu <= 0)
                {
                    crand = Random.Range(3, 41 - lucky - Mathf.RoundToInt(nanido / 2));
                    crate = Random.Range(0, 100);
                    coincouns = 0;
                    // Run length from crate: up to 50 gives 1 coin, 51 to 90 gives 2, and above 90
                    // gives 3.
                    if(crate <= 50)
                    {
                        cmaisu = 1;
                    }else if(crate > 50 && crate <= 90)
                    {
                        cmaisu = 2;
                    }
                    else if(crate > 90)
                    {
                        cmaisu = 3;
                    }
                }
            }
        }else if (bnscnt <= 0 && bnsrd == 0)
        {
            bounusObj();
            var creb = ObjectPool.instance.GetGameObject(cn, new Vector3(pgx, 0.64f), Quaternion.Euler(0, 0, 0));
            creb.transform.parent = zs.transform;
            horicouns--;
        }
    }

    /// <summary>
    /// Called only on safe columns. horand is drawn from 10 to 49 - lucky + lv - nanido/2, and a
    /// point spawns only on the lowest value, 10. With lucky, lv and nanido all 0 that is 1 in 40.
    /// </summary>
    void HoriPointGenerator()
    {
        if(bnscnt > 0)
        {
            horand = Random.Range(10, 50 - lucky + lv - Mathf.RoundToInt(nanido / 2));

            if (horand <= 10)
            {
                var still = ObjectPool.instance.GetGameObject(horip, new Vector3(pgx, ts.transform.position.y + dten), gameObject.transform.rotation);
                still.transform.parent = ts.transform;
            }
        }
        else if (bnscnt <= 0 && bnsrd == 0)
        {
            // In room 0, a point spawns on each safe column until horicouns (drawn down in
            // CoinGenerator) reaches 0. Then the room closes and LuckRoom starts the next
            // countdown.
            if (horicouns > 0)
            {
                var still = ObjectPool.instance.GetGameObject(horip, new Vector3(pgx, ts.transform.position.y + dten), gameObject.transform.rotation);
                still.transform.parent = ts.transform;
            }
            else if(horicouns <= 0)
            {
                bounusClose();
                bnsrd = 200;
                horicouns = 0;
                LuckRoom();
                Debug.Log("owara");
            }
        }
    }

    /// <summary>
    /// Same odds as HoriPointGenerator, but boxes are created with Instantiate rather than taken
    /// from the pool.
    /// </summary>
    void BoxGenerator()
    {
        if(bnscnt > 0)
        {
            bxrand = Random.Range(10, 50 - lucky + lv - Mathf.RoundToInt(nanido / 2));

            if (bxrand <= 10)
            {
                Instantiate(box, new Vector3(pgx, box.transform.position.y), gameObject.transform.rotation);
            }
        }
        else if (bnscnt <= 0 && bnsrd == 1)
        {
            
            bounusObj();
            if (boxcouns > 0)
            {
                Instantiate(box, new Vector3(pgx, box.transform.position.y), gameObject.transform.rotation);
                boxcouns--;
            }else if(boxcouns <= 0)
            {
                bounusClose();
                bnsrd = 200;
                boxcouns = 0;
                LuckRoom();

            }
        }
    }

    /// <summary>
    /// Each roll has a 1 in 200 chance for each room. Room 0 waits 5 to 115 columns (multiples of
    /// 5) and then serves 10 + lucky to 17 + lucky columns. Room 1 waits 5 to 195 columns and then
    /// serves 5 + lucky to 11 + lucky boxes. Any other value is just an ordinary countdown.
    /// </summary>
    void LuckRoom()
    {
        bnsrd = Random.Range(0, 200);
        if(bnsrd == 0)
        {
            bnsflg = true;
            bnscnt = Random.Range(1, 24) * 5;
            horicouns = Random.Range(10 + lucky, 18 + lucky);
        }else if(bnsrd == 1)
        {
            bnsflg = true;
            bnscnt = Random.Range(1, 40) * 5;
            boxcouns = Random.Range(5 + lucky, 12 + lucky);
        }
        else
        {
            bnscnt = Random.Range(1, 24) * 5;
        }
    }
    /// <summary>
    /// Spawns bnsobj[bnsrd] once when a room opens, so bnsobj needs entries for indices 0 and 1.
    /// </summary>
    void bounusObj()
    {
        if (bnsflg)
        {
            var bgflont = ObjectPool.instance.GetGameObject(bnsobj[bnsrd], new Vector3(pgx, bnsobj[bnsrd].transform.position.y, bnsobj[bnsrd].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = flss.transform;
            bnsflg = false;
        }
    }

    /// <summary>
    /// Spawns the same bnsobj prefab again when the room closes, and sets the flag back so the next
    /// room's entrance can spawn.
    /// </summary>
    void bounusClose()
    {
        if (!bnsflg)
        {
            var bgflont = ObjectPool.instance.GetGameObject(bnsobj[bnsrd], new Vector3(pgx, bnsobj[bnsrd].transform.position.y, bnsobj[bnsrd].transform.position.z), Quaternion.Euler(0, 0, 0));
            bgflont.transform.parent = flss.transform;
            bnsflg = true;
        }
    }
}
