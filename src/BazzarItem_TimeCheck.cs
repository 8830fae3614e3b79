using UnityEngine;

/// <summary>
/// The expiry countdown of a bazaar item: the item's name is its record, whose field 6 is the date it came;
/// it goes total_time_to_expire seconds later.
/// </summary>
public class BazzarItem_TimeCheck : MonoBehaviour {

	public int total_time_to_expire;
	System.DateTime koniec;

	public void _Start () {
		koniec = System.DateTime.Parse (name.Split (',') [6], System.Globalization.CultureInfo.InvariantCulture).AddSeconds (total_time_to_expire);
		ukaz_zostavajuci_cas ();
	}

	void FixedUpdate () {
		if (ALL.timer % ALL.fps == 0) {
			ukaz_zostavajuci_cas ();
		}
	}

	void ukaz_zostavajuci_cas () {
		int zostava = (int)(koniec - ALL.DATETIME_NOW).TotalSeconds;
		transform.Find ("item_expiration").GetComponent<TextMesh> ().text = zostava > 0 ? ALL.time_prepocet (zostava) : "Expired";
	}
}
