using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The space game's bazaar and world parts: a player with coins, diamonds and the part buttons
// unlocked; parts of the world are written into the save as the game writes them.
public class WorldPartTests
{
	static Host Start()
	{
		Host host = TestHost.Start(new StringWriter());
		GameEngine.SCORE = 5000;
		GameEngine.SCORE_DIAMONDS = 20;
		foreach (string unlock in new[] { "worldpart_klik_unlocked", "worldpart_move_unlocked", "worldpart_craft_unlocked", "worldpart_upgrade_unlocked" })
			PlayerPrefs.SetInt(unlock, 1);
		return host;
	}

	static string Text(string parent, string child)
	{
		return GameObject.Find(parent).transform.Find(child).GetComponent<TextMesh>().text;
	}

	// The first opening lists an "in" good with its expiry; then a good comes each half hour, one an opening.
	[Fact]
	public void BazaarListsGoodsWithExpiryAndAddsOneEachPeriod()
	{
		Host host = Start();
		host.Run("tap button_shop");
		Assert.True(Shop_HideShow.open);
		string good = Assert.Single(BM_MANAGER.current_bazzar_itemlist);
		Assert.Equal("in", good.Split(',')[2]);
		Assert.EndsWith(",@1", good);
		Assert.EndsWith("Hrs.", Text(good.Replace(",@1", ",@0"), "item_expiration"));
		Assert.Equal("1 / 3 Items\nNew in 30 Min.", Text("bazzar_top", "bazzar_timer_counter_text") + " " + Text("bazzar_top", "bazzar_timer_counter"));
		host.Run("tap posun cas 1 hod");
		host.Run("tap button_shop");
		Assert.Equal(2, BM_MANAGER.current_bazzar_itemlist.Count);
		Assert.Equal("2 / 3 Items\nReopen For 1 More", Text("bazzar_top", "bazzar_timer_counter_text"));
	}

	// The price picks the block of six backgrounds: 2600 the third, 1800 the second, under 1750 the first.
	[Fact]
	public void BazaarBackgroundFollowsThePrice()
	{
		Host host = Start();
		string now = "," + ALL.DATETIME_NOW.ToString(CultureInfo.InvariantCulture) + ",@1";
		PlayerPrefs.SetString("current_bazzar_itemlist", "Sky Dock,TS,out,,3,2600" + now + "|Shrine,S,in,,5,1800" + now + "|Hut,N,in,,0,400" + now);
		ALL.save_date("last_date_when_bazzar_item_was_added", ALL.DATETIME_NOW);
		host.Run("tap button_shop");
		string[] goods = BM_MANAGER.current_bazzar_itemlist.ToArray();
		Assert.Equal(new[] { 12, 6, 0 }, goods.Select(g => System.Array.IndexOf(ALL.GAMEENGINE_LINK.WORLD_bazzar_pozadia, GameObject.Find(g).transform.Find("bg").GetComponent<SpriteRenderer>().sprite)
			- GameEngine.premen_element_na_index(g[g.IndexOf(',') + 1])));
	}

	[Fact]
	public void BazaarDropsBuiltAndExpiredGoodsAndKeepsItsMaximum()
	{
		Host host = Start();
		string now = "," + ALL.DATETIME_NOW.ToString(CultureInfo.InvariantCulture) + ",";
		PlayerPrefs.SetString("current_bazzar_itemlist", "Hut,N,in,,0,400" + now + "@2|Well,I,in,,1,600," + ALL.DATETIME_NOW.AddHours(-2).ToString(CultureInfo.InvariantCulture) + ",@1|Forge,F,in,,2,900"
			+ now + "@1|Tower,T,in,,4,1500" + now + "@0|Mine,ND,in,,3,1200" + now + "@1");
		ALL.save_date("last_date_when_bazzar_item_was_added", ALL.DATETIME_NOW.AddHours(-5));
		host.Run("tap button_shop");
		Assert.Equal(new[] { "Forge", "Tower", "Mine" }, BM_MANAGER.current_bazzar_itemlist.Select(g => g.Split(',')[0]));
		Assert.Equal("Max 3 Items Reached", Text("bazzar_top", "bazzar_timer_counter_text"));
	}

	// A slot drawn again for another good shows that good's own coin and buy button, not the element icon of a locked
	// outer good or the diamond pair of one too dear that it showed before.
	[Fact]
	public void BazaarSlotDrawnAgainShowsItsOwnCoinAndBuyButton()
	{
		Host host = Start();
		GameEngine.SCORE = 2000;
		ALL.save_date("last_date_when_bazzar_item_was_added", ALL.DATETIME_NOW);
		PlayerPrefs.SetString("current_bazzar_itemlist", "Sky Dock,TS,out,,3,2600," + ALL.DATETIME_NOW.ToString(CultureInfo.InvariantCulture) + ",@1");
		host.Run("tap button_shop");
		host.Run("key Escape");
		PlayerPrefs.SetString("current_bazzar_itemlist", "Hut,N,in,,0,400," + ALL.DATETIME_NOW.ToString(CultureInfo.InvariantCulture) + ",@1");
		host.Run("tap button_shop");
		Transform slot = GameObject.Find(BM_MANAGER.current_bazzar_itemlist[0]).transform;
		Assert.Equal(new[] { "coin", "buy B1", "buy B2" }, new[] { slot.Find("coin"), slot.Find("button_buy").Find("B1"), slot.Find("button_buy").Find("B2") }
			.Select(t => t.GetComponent<SpriteRenderer>().sprite.name));
	}

	// The bought good goes where the player chose, for its price in coins, and shows there.
	[Fact]
	public void BoughtGoodIsBuiltWhereChosen()
	{
		Host host = Start();
		host.Run("tap button_shop");
		string good = BM_MANAGER.current_bazzar_itemlist[0];
		host.Run("tap buy_bazzar_item on button_buy");
		Assert.False(Shop_HideShow.open);
		host.Run("tap world choose 3");
		Assert.Equal(good, PlayerPrefs.GetString("player_world_0_index_2"));
		Assert.Equal(5000 - int.Parse(good.Split(',')[5]), GameEngine.SCORE);
		Assert.EndsWith(",@2", BM_MANAGER.current_bazzar_itemlist[0]);
		Assert.NotEqual("", PlayerPrefs.GetString("player_world_0_index_2_BUILDING_END_DATETIME"));
		Assert.Same(ALL.WORLD_MANAGER_LINK.grafika_in[int.Parse(good.Split(',')[4])], GameObject.Find("bg_3").GetComponent<SpriteRenderer>().sprite);
	}

	// A good built over a part that is being upgraded ends that upgrade: the new part takes none of it.
	[Fact]
	public void BuildingOverAPartEndsItsUpgrade()
	{
		Host host = Start();
		PlayerPrefs.SetString("player_world_0_index_0", "Forge,F,in,,2,900");
		PlayerPrefs.SetString("player_world_0_index_0_UPGRADE_ELEMENTS", "FFF");
		ALL.save_date("player_world_0_index_0_UPGRADE_END_DATETIME", ALL.DATETIME_NOW.AddMinutes(30));
		host.Run("tap button_shop");
		host.Run("tap buy_bazzar_item on button_buy");
		host.Run("tap world choose 1");
		Assert.Equal("player_world_0_index_0_UPGRADE_ELEMENTS=\"\"\nplayer_world_0_index_0_UPGRADE_END_DATETIME=\"\"",
			host.Run("prefs player_world_0_index_0_UPGRADE_ELEMENTS player_world_0_index_0_UPGRADE_END_DATETIME").Split(": ", 2)[1]);
	}

	// Missing coins are made up with diamonds (500 coins each); with too few diamonds nothing is built and the
	// purchase shop opens.
	[Fact]
	public void MissingCoinsTakeDiamondsOrOpenThePurchaseShop()
	{
		Host host = Start();
		GameEngine.SCORE = 100;
		host.Run("tap button_shop");
		int price = int.Parse(BM_MANAGER.current_bazzar_itemlist[0].Split(',')[5]);
		host.Run("tap buy_bazzar_item on button_buy");
		host.Run("tap world choose 1");
		Assert.Equal(0, GameEngine.SCORE);
		Assert.Equal(20 - (price - 100 + 499) / 500, GameEngine.SCORE_DIAMONDS);
		GameEngine.SCORE_DIAMONDS = 0;
		PlayerPrefs.SetString("current_bazzar_itemlist", "Tower,T,in,,4,1500," + ALL.DATETIME_NOW.ToString(CultureInfo.InvariantCulture) + ",@0");
		host.Run("tap button_shop");
		host.Run("tap buy_bazzar_item on button_buy");
		host.Run("tap world choose 2");
		Assert.Equal("", PlayerPrefs.GetString("player_world_0_index_1"));
		Assert.Equal(4, Camera.main.GetComponent<goTo2>().state);
	}

	// In the tutorial (phase 4) the bazaar's hints pause the game until the tap they wait for: the buy, then a
	// planet button.
	[Fact]
	public void TutorialBazaarHintsEndWithTheTapsTheyWaitFor()
	{
		Host host = Start();
		PlayerPrefs.SetInt("Faza hry", 4);
		PlayerPrefs.SetInt("TUTORIAL_bazzar_otvorenie", 10);
		host.Run("frames 200");
		host.Run("tap button_shop");
		host.Run("frames 100");
		Assert.Equal("buy_bazzar_item", Button.NEXT_BUTTON_TO_BE_PRESSED);
		Assert.Equal(0, Time.timeScale);
		host.Run("tap buy_bazzar_item on button_buy");
		host.Run("frames 100");
		Assert.Equal("world choose ", Button.NEXT_BUTTON_TO_BE_PRESSED);
		host.Run("tap world choose 1");
		Assert.Equal(1, Time.timeScale);
		Assert.NotEqual("", PlayerPrefs.GetString("player_world_0_index_0"));
	}

	// A tap on a part whose build is over finishes it and shows its panel; an hour later a tap pays its coins.
	[Fact]
	public void TapOnPartFinishesItsBuildThenCollectsItsCoins()
	{
		Host host = Start();
		PlayerPrefs.SetString("player_world_0_index_0", "Well,I,in,,1,600");
		ALL.save_date("player_world_0_index_0_BUILDING_END_DATETIME", ALL.DATETIME_NOW.AddMinutes(-1));
		host.Run("tapobj bg_1");
		Assert.Equal("", PlayerPrefs.GetString("player_world_0_index_0_BUILDING_END_DATETIME"));
		Assert.Equal("Well", Text("player_worldparts_info", "name"));
		host.Run("tap posun cas 1 hod");
		host.Run("tapobj bg_1");
		Assert.Equal(5060, GameEngine.SCORE);
	}

	// A craft choice of the part's craft panel costs coins, diamonds end it at once, and a tap on the part
	// collects its elements and, as a repeat tap, closes the panel.
	[Fact]
	public void CraftIsPaidSpedUpAndCollectedAsElements()
	{
		Host host = Start();
		PlayerPrefs.SetString("player_world_0_index_1", "Mine,ND,in,I,3,1200");
		host.Run("tapobj bg_2");
		host.Run("tap button_craft");
		host.Run("tap volba_3");
		Assert.Equal(4900, GameEngine.SCORE);
		Assert.Equal(2, PlayerPrefs.GetInt("player_world_0_index_1_CRAFT_INDEX"));
		host.Run("tap tlacitko_elements_speed_up");
		Assert.Equal(20 - ALL.vypocitaj_dia_cenu_za_urychlenie_missie(60), GameEngine.SCORE_DIAMONDS);
		Assert.Equal("Collect", GameObject.Find("worldparts_info_txt_odpocet").GetComponent<TextMesh>().text);
		host.Run("tapobj bg_2");
		Assert.Equal(1, PlayerPrefs.GetInt("player_ELEMENTS" + GameEngine.premen_element_na_index('I')));
		Assert.Equal("", PlayerPrefs.GetString("player_world_0_index_1_CRAFT_ENDING_DATETIME"));
		Assert.Equal(0, GameObject.Find("player_worldparts_info_craft").GetComponent<goTo2>().state);
	}

	// The held elements panel shows each element that the player holds, with its count (key Keypad5: one of element 1).
	[Fact]
	public void HeldElementsPanelShowsTheElementsHeld()
	{
		Host host = Start();
		host.Run("key Keypad5");
		Transform panel = GameObject.Find("CRAFTED_ELEMENTS").transform;
		Assert.Same(ALL.GAMEENGINE_LINK.shop_item_elements_list[7], panel.Find("elementy_2").GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(new[] { false, true }, new[] { panel.Find("elementy_1").GetComponent<SpriteRenderer>().enabled, panel.Find("elementy_2").GetComponent<SpriteRenderer>().enabled });
		Assert.Equal("1", Text("CRAFTED_ELEMENTS", "elementy_2_txt"));
	}

	// A moved part swaps places, with its keys, with the part on the chosen place.
	[Fact]
	public void MovedPartSwapsPlacesWithItsKeys()
	{
		Host host = Start();
		PlayerPrefs.SetString("player_world_0_index_0", "Well,I,in,,1,600");
		PlayerPrefs.SetString("player_world_0_index_1", "Hut,N,in,,0,400");
		PlayerPrefs.SetInt("player_world_0_index_1_CRAFT_INDEX", 0);
		host.Run("tapobj bg_2");
		host.Run("tap button_move");
		host.Run("tap world choose 1");
		Assert.Equal("Hut,N,in,,0,400", PlayerPrefs.GetString("player_world_0_index_0"));
		Assert.Equal("Well,I,in,,1,600", PlayerPrefs.GetString("player_world_0_index_1"));
		Assert.Equal(0, PlayerPrefs.GetInt("player_world_0_index_0_CRAFT_INDEX"));
	}

	// An outer part moves only to an outer place whose inner part shares an element with it.
	[Fact]
	public void OuterPartMovesOnlyBesideAMatchingInnerPart()
	{
		Host host = Start();
		string[] inner = { "Hut,N,in,,0,400", "Well,I,in,,1,600", "Mine,ND,in,,3,1200", "Forge,F,in,,2,900", "Tower,T,in,,4,1500", "Shrine,S,in,,5,1800" };
		for (int i = 0; i < 6; i++) PlayerPrefs.SetString("player_world_0_index_" + i, inner[i]);
		PlayerPrefs.SetString("player_world_0_index_6", "Grander,ND,out,,1,1500");
		host.Run("tapobj bg_7");
		host.Run("tap button_move");
		bool[] offered = Enumerable.Range(1, 6).Select(m => GameObject.Find("button_world_choose_" + m).GetComponent<SphereCollider>().enabled).ToArray();
		Assert.Equal(new[] { false, false, true, false, false, false }, offered);
	}

	// A stored upgrade spent on a part adds its elements to the part once done; none stored, nothing.
	[Fact]
	public void StoredUpgradeAddsElementsToThePartWhenDone()
	{
		Host host = Start();
		PlayerPrefs.SetString("player_world_0_index_0", "Well,I,in,,1,600");
		PlayerPrefs.SetInt("player_UPGRADES_1", 1);
		host.Run("tapobj bg_1");
		host.Run("tap button_upgrade");
		host.Run("tap upgrade_1");
		Assert.Equal("", PlayerPrefs.GetString("player_world_0_index_0_UPGRADE_END_DATETIME"));
		host.Run("tap upgrade_2");
		Assert.Equal(0, PlayerPrefs.GetInt("player_UPGRADES_1"));
		host.Run("tap posun cas 1 hod");
		host.Run("tapobj bg_1");
		Assert.Equal("Well,I,in,II,1,600", PlayerPrefs.GetString("player_world_0_index_0"));
	}
}
