using UnityEngine;

/// <summary>
/// A mission card in the missions shop: its index, its expiry and the countdown of a running mission.
/// </summary>
public class AdventureItemScript : MonoBehaviour {

	public int mission_index;
	public int total_time_to_expire;
	public int total_time_needed;
	public int obnovovacia_frekvencia_sekund;
	public bool odpocet_plnenia;
	public string odpocet_plnenia_date;

	public void _Start () {
	}
}
