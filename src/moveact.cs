/*
 * Stores in allstatics.posi where this object is when it enters a "mannaka"-tagged trigger, once
 * per visit; mover blocks repeats until the object exits.
 */
using UnityEngine;

public class moveact : MonoBehaviour
{
    public bool mover;//行ったかどうか

    void OnTriggerStay2D(Collider2D c)
    {
        if (c.gameObject.tag == "mannaka")
        {
        }
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.gameObject.tag == "mannaka")
        {
            if (mover == false)
            {
                for (int p=0;p<=0;p++)
                {
                    allstatics.posi = transform.position;
                    mover = true;
                }
            }
        }
    }

    void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject.tag == "mannaka")
        {
            mover = false;
        }
    }
}
