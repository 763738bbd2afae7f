using UnityEngine;

// Looked up by horiguageact; it holds nothing.
public class HudControl : MonoBehaviour {
}
