using UnityEngine;
using System;

/// <summary>
/// A mission card in the missions shop: its index, its expiry and the countdown of a running mission.
/// Every obnovovacia_frekvencia_sekund it shows the time left; a running mission whose time is up is
/// marked done ("3"), and a done one (sped up too) shows "Completed"; a tap on the card then resolves it.
/// </summary>
public class AdventureItemScript : MonoBehaviour {

	public int mission_index;
	public int total_time_to_expire;
	public int total_time_needed;
	public int obnovovacia_frekvencia_sekund;
	public bool odpocet_plnenia;
	public string odpocet_plnenia_date;

	public void _Start () {
		if (odpocet_plnenia) {
			odpocet_plnenia_date = BM_MANAGER.current_missions_list[mission_index].Split (',')[8];
		}
		refresh ();
	}

	void FixedUpdate () {
		if (obnovovacia_frekvencia_sekund > 0 && ALL.timer % (obnovovacia_frekvencia_sekund * ALL.fps) == 0) {
			refresh ();
		}
	}

	void refresh () {
		string[] m = BM_MANAGER.current_missions_list[mission_index].Split (',');
		if (odpocet_plnenia) {
			int zostava = total_time_needed - (int)(ALL.DATETIME_NOW - DateTime.Parse (odpocet_plnenia_date, System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds;
			if (zostava <= 0 && m[7] == "@2") {
				BM_MANAGER.change_mission_status (mission_index, "3");
			}
			transform.Find ("item_odpocet_plnenia").GetComponent<TextMesh> ().text = zostava > 0 && m[7] == "@2" ? ALL.time_prepocet (zostava) : "Completed";
		} else {
			transform.Find ("item_expiration_time").GetComponent<TextMesh> ().text = ALL.time_prepocet (Mathf.Max (0, total_time_to_expire - (int)(ALL.DATETIME_NOW - DateTime.Parse (m[4], System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds));
		}
	}
}
