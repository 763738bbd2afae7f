/*
 * Pulses the assigned light's intensity between lmin and lmax while fading the sprite's alpha
 * between 0.5 and 1 in step, reversing whenever intensity reaches either bound.
 */
using UnityEngine;

public class lightanim : MonoBehaviour {

    public  SpriteRenderer  spr;
    public  Light hikari;
    public int counter;
    [SerializeField,Range(0f,8f)]
    public float lmax;
    [SerializeField, Range(0f, 8f)]
    public float lmin;
    public float waittime;
    Light lig;
    public bool lightact;
    float lp;
    float ap;
    float vel;
    float lvel;
    public bool act;
	// Use this for initialization
	void OnEnable () {
        ap = 0.5f;
        // Starting at lmin makes the first Update set act true, so the pulse begins by
        // brightening.
        lp = lmin;
        lig = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {

            // The values are applied before being advanced, so each frame shows what the previous
            // frame computed.
            hikari.intensity = lp;
        spr.color = new Vector4(1, 1, 1, ap);
        if (lp >= lmax)
        {
            act = false;
        }
        else if(lp <= lmin)
        {
            act = true;
        }
        if (act)
        {
            // The last argument is a fixed step of 1 rather than frame time, and the maximum
            // speeds are 0.1 for alpha and 1 for intensity.
            ap = Mathf.SmoothDamp(ap, 1, ref vel, waittime, 0.1f, 1);
            lp = Mathf.SmoothDamp(lp, lmax, ref lvel, waittime, 1, 1);
        }
        else if(!act)
        {
            ap = Mathf.SmoothDamp(ap, 0.5f, ref vel, waittime, 0.1f, 1);
            lp = Mathf.SmoothDamp(lp, lmin, ref lvel, waittime, 1, 1);

        }
    }
}
