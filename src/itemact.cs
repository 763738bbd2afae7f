using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Holds an act value and sprites set in the inspector; there is no per-frame logic.
/// </summary>
public class itemact : MonoBehaviour
{
    public int act;
    public Sprite[] sprs;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
