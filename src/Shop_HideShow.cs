using UnityEngine;

/// <summary>
/// Whether the bazaar / missions shop is open.
/// </summary>
public class Shop_HideShow : MonoBehaviour {

	public static bool open;
}
