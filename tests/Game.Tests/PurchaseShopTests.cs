using System.IO;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class PurchaseShopTests
{
	class PaidMarket : IMarket
	{
		public bool Purchase(string productId) { return true; }
	}

	// The shop opens on the camera's state 4; a diamonds pack goes to the store, which answers unpaid, so
	// nothing comes; spins and coins cost diamonds.
	[Fact]
	public void ShopSellsDiamondsThroughTheStoreAndCoinsForDiamonds()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		PlayerPrefs.SetInt("Faza hry", 10);
		host.Run("tap button_purchace_shop");
		Assert.Equal(4, Camera.main.GetComponent<goTo2>().state);
		host.Run("tap button_purchace_shop_item_2");
		Assert.Contains("[billing] purchase of purchace2 not paid", output.ToString());
		host.Run("tap button_purchace_shop_item_6");
		Assert.Equal("You Need 10 Diamonds", GameObject.Find("notification_player_enter").transform.Find("text").GetComponent<TextMesh>().text);
		GameEngine.SCORE_DIAMONDS = 25;
		host.Run("tap button_purchace_shop_item_6");
		host.Run("wait 5");
		Assert.Equal(15, GameEngine.SCORE_DIAMONDS);
		Assert.Equal(5000, GameEngine.SCORE);
		host.Run("tap button_return_from_purchace");
		Assert.Equal(0, Camera.main.GetComponent<goTo2>().state);
	}

	// A paid pack credits the space game's diamonds only when it was bought in the purchase shop.
	[Fact]
	public void PaidPackCreditsDiamondsOnlyFromThePurchaseShop()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		IMarket unpaid = SoomlaStore.Market;
		SoomlaStore.Market = new PaidMarket();
		try
		{
			host.Run("tap purchace 2");
			host.Run("tap button_purchace_shop");
			host.Run("tap button_purchace_shop_item_1");
		}
		finally
		{
			SoomlaStore.Market = unpaid;
		}
		host.Run("wait 5");
		Assert.Equal(50, GameEngine.SCORE_DIAMONDS);
	}
}
