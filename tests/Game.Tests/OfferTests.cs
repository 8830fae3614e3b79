using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

// Coin packs, sale offers and ad offers of the slot game.
public class OfferTests
{
	class PayingMarket : IMarket
	{
		public bool Purchase(string productId) { return true; }
	}

	static int Shown(string popup) { return GameObject.Find(popup).GetComponent<scale_by_state>().state; }

	// Prices from the store's catalogue; the free pack once; paid packs answer unpaid and credit nothing.
	[Fact]
	public void FreePackOnceAndPaidPacksAnswerUnpaid()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		host.Run("tap open purchace");
		Assert.Contains("text \"3.49€\"", host.Run("show purchace_3_text_cena"));
		host.Run("tap purchace 1");
		host.Run("tap purchace 1");
		host.Run("tap purchace 2");
		Assert.EndsWith("money=1000\nfree_purchace_used=1", host.Run("prefs money free_purchace_used"));
		Assert.Contains("[billing] purchase of purchace1 not paid", output.ToString());
		host.Run("tap close purchace");
		Assert.Equal(0, Shown("purchase_screen"));
	}

	// A paid pack credits its catalogue coins by pack number (a sale pack the coins its name gives, the biggest
	// pack more than the one at half its price), counts the player as a buyer (no more first-buyer sale), and a
	// lobby sale tile waits for its next period (a minute, as the scene would set it).
	[Fact]
	public void PaidPackCreditsItsCoinsAndEndsTheFirstBuyerSale()
	{
		StoreEvents.OnMarketPurchase = null;  // as in a new process: only this game's PaymentsScript listens
		Host host = TestHost.Start(new StringWriter());
		GameObject.Find("LOBBY_SVETY_SALE_REWARD_1").GetComponent<DateTime_CHECKER>().proc_when_time_is_over_mins = 1;
		IMarket unpaid = SoomlaStore.Market;
		SoomlaStore.Market = new PayingMarket();
		try
		{
			host.Run("tap purchace 3");
			host.Run("tap open_world_SALE_25");
			Assert.EndsWith("money=15500", host.Run("prefs money"));
			host.Run("tap SALE 200 YES");
			Assert.EndsWith("money=35500", host.Run("prefs money"));
			host.Run("tap purchace 6");
			Assert.EndsWith("money=85500", host.Run("prefs money"));
		}
		finally { SoomlaStore.Market = unpaid; }
		Assert.False(GameObject.Find("LOBBY_SVETY_SALE_REWARD_1").GetComponent<DateTime_CHECKER>().ready_to_action);
		host.Run("frames 200");
		Assert.Equal(0, Shown("SALE_200"));
		Assert.Equal(1, Shown("SALE_300"));
	}

	// After 100 idle ticks one sale pops up; "NOT NOW" puts it off; the next one waits for the calm gap.
	[Fact]
	public void OneSaleOfferAtATimeThenACalmGap()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("frames 200");
		Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { "SALE_200", "SALE_300", "SALE_400", "SALE_1000" }.Select(Shown));
		host.Run("tap SALE 200 NOT NOW");
		host.Run("tap posun cas 1 min");
		Assert.Equal(0, Shown("SALE_200"));
		host.Run("frames 17000");
		Assert.Equal(0, Shown("SALE_200"));
		host.Run("frames 1200");
		Assert.Equal(1, Shown("SALE_200"));
	}

	// The space shop's sale: its first check (tick 5) sets its start; once its time has come (key O checks at
	// once), one shop item shows a discount.
	[Fact]
	public void ShopSaleDiscountsOneItem()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("frames 10");
		host.Run("tap posun cas 1 min");
		host.Run("key O");
		Assert.Single(Enumerable.Range(1, 4), i => GameObject.Find("button_purchace_shop_item_" + i).transform.Find("cena").GetComponent<TextMesh>().text.Contains("%"));
	}

	// An ad offer pays once the ad ran and waits for its period (a minute, as the scene would set it); the next
	// ad waits for the pause after the last one; the level-up offer fills the spins of the level.
	[Fact]
	public void AdOfferPaysAfterTheAdAndTheNextWaitsForThePause()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().proc_when_time_is_over_mins = 1;
		host.Run("tap ACTION 500 YES");
		host.Run("tap ACTION 2X LUCK YES");
		Assert.EndsWith("money=500", host.Run("prefs money"));
		Assert.False(GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().ready_to_action);
		host.Run("wait 181");
		host.Run("tap ACTION 2X LUCK YES");
		Assert.EndsWith("2X LUCK COUNTER=20", host.Run("prefs 2X LUCK COUNTER"));
		host.Run("wait 181");
		host.Run("tap ACTION LEVELUP YES");
		Assert.Equal(PlayerPrefs.GetInt("levelup_req_spins_0"), PlayerPrefs.GetInt("spin_counter"));
		Assert.Equal(0, PlayerPrefs.GetInt("SECRET MINIGAME COUNTER"));  // the level-up offer unlocks no minigame
		Assert.Equal(3, output.ToString().Split('\n').Count(l => l.StartsWith("[ads] ad shown")));
	}

	// In a world: with few coins the ad offers may pop up, the first of them alone (one at a time, the calm gap after it), and the in-game
	// "free spins" button offers coins for an ad (a higher tier for more spins since it was last taken).
	[Fact]
	public void InAWorldAdOffersAndTheFreeSpinsButtonAppear()
	{
		Host host = TestHost.Start(new StringWriter());
		// In a world the title screen takes no taps (its collider is what the offers read; opening a world,
		// prepare_world, turns it off).
		GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled = false;
		host.Run("frames 200");
		Assert.Equal(1, Shown("ACTION_2X_LUCK"));
		Assert.Equal(0, Shown("ACTION_500"));
		Assert.Equal("adv_ingame_start_sprite100", GameObject.Find("button_free_spins").GetComponent<SpriteRenderer>().sprite.name);
		host.Run("tap ACTION 2X LUCK NOT NOW");
		Assert.Equal(0, Shown("ACTION_2X_LUCK"));
		host.Run("tap free spins");
		Assert.EndsWith("money=100", host.Run("prefs money"));
		Assert.False(GameObject.Find("button_free_spins").GetComponent<Button>().enabled);
	}
}
