using UnityEngine;

/// <summary>
/// The fall of a tapped asteroid onto the world; enabled while it falls.
/// </summary>
public class AsteroidFallCollision : MonoBehaviour {
}
