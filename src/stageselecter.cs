using UnityEngine;

/// <summary>
/// Empty component; it holds no state and reacts to nothing.
/// </summary>
public class stageselecter : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
