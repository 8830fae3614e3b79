using UnityEngine;

/// <summary>
/// The intro at the start of the space game; the tutorial waits while it exists.
/// </summary>
public class BIG_BANG_INTRO : MonoBehaviour {
}
