using UnityEngine;

/// <summary>
/// World-part items: building, upgrading, money collection and the crafting countdown.
/// </summary>
public class WPI_MANAGER : MonoBehaviour {

	public static bool activated;
	public static bool zapni_odpocitavanie_aktualneho_craftenia_worlditemu;

	public Sprite[] loading_bgs;
	public Sprite money_collect_sprite;
	public Sprite finish_building_sprite;
	public Sprite finish_upgrade_sprite;

	void Awake () {
		ALL.WPI_MANAGER_LINK = this;
	}

	public static void CHECK_PROGRESS_AND_SHOW (bool b) {
	}

	public static void nieco_sa_mohlo_udiat_na_indexe (int index) {
	}

	public static void nieco_sa_mohlo_udiat_vsade () {
	}

	public static void collect_money_from_worlditem (int index, Vector3 pos) {
	}

	public static void finish_building (int index, Vector3 pos) {
	}

	public static void finish_upgrading (int index, Vector3 pos) {
	}

	public static void zapni_odpocitavanie_aktualneho_craftenia_worlditemu_METODA () {
	}
}
