using UnityEngine;

/// <summary>
/// A tappable object of an event (rainbow clouds, honey, nature); the static counts tell how many of
/// each kind are alive.
/// </summary>
public class BallClickButton : MonoBehaviour {

	public static int oblak_count;
	public static int rainbow_count;
	public static int honey_count;
	public static int nature_count;

	public bool oblak;
	public bool oblak_big;
	public bool rainbow;
	public bool honey;
	public bool nature;
	public bool nature_ruza;

	public int health;
	public int timeToLive;
	public GameObject explo_prefab;
	public bool should_end_event;
}
