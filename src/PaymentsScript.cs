/*
 * Bridges the Soomla store and the game scene: Awake publishes the component as a static instance,
 * and Start subscribes the handlers and then initializes the store with PaymentAssets. Completed
 * market purchases reach OnMarketPurchase, which forwards them to components on the main camera.
 * The remaining public methods wrap StoreInventory calls and look up items in the StoreInfo
 * catalog by item id.
 */
using UnityEngine;
using Soomla.Store;
using Soomla;
using System.Collections.Generic;


public class PaymentsScript : MonoBehaviour
{
	public static PaymentsScript Instance;
	void Awake()
	{
		// When several instances awake, the last one to run Awake is the one kept here.
		Instance = this;
	}
	void Start()
	{
		// Handlers are attached before Initialize so that events raised during initialization are
		// not missed.
		StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
		StoreEvents.OnCurrencyBalanceChanged += OnCurrencyBalanceChanged;
		StoreEvents.OnGoodBalanceChanged += OnGoodBalanceChanged;
		StoreEvents.OnItemPurchased += OnItemPurchased;
		StoreEvents.OnMarketPurchase += OnMarketPurchase;


		SoomlaStore.Initialize(new PaymentAssets ());


	}
	void OnGoodBalanceChanged (VirtualGood arg1, int arg2, int arg3)
	{
	}

	void OnSoomlaStoreInitialized ()
	{
		

	}


	void OnMarketPurchase (PurchasableVirtualItem arg1, string arg2, Dictionary<string, string> arg3)
	{
		// A pack bought in the space game's purchase shop (camera state 4) is that shop's item of the same number.
		if (Camera.main.GetComponent<goTo2>().state == 4)
		{
			// The number comes from stripping "purchace" from the item id, so "purchace200" gives
			// 200 and "purchace1" gives 1; int.Parse throws if what remains is not an integer. The
			// return skips the per-pack checks below.
			Camera.main.GetComponent<GameEngine>().buy_purchace(int.Parse(arg1.ItemId.Replace("purchace", "")));
			return;
		}
		// Each check is independent, but the pack ids are distinct, so at most one matches. The
		// number passed is the pack's position, not its id suffix: "purchace200" sends 6 here but
		// 200 in the branch above.
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack1.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(1,PaymentAssets.SoftCurrencyPack1.PurchaseType.ToString());
		}
		
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack2.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(2,PaymentAssets.SoftCurrencyPack2.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack3.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(3,PaymentAssets.SoftCurrencyPack3.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack4.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(4,PaymentAssets.SoftCurrencyPack4.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack5.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(5,PaymentAssets.SoftCurrencyPack5.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack6.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(6,PaymentAssets.SoftCurrencyPack6.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack7.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(7,PaymentAssets.SoftCurrencyPack7.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack8.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(8,PaymentAssets.SoftCurrencyPack8.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack9.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(9,PaymentAssets.SoftCurrencyPack9.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack10.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(10,PaymentAssets.SoftCurrencyPack10.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack11.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(11,PaymentAssets.SoftCurrencyPack11.PurchaseType.ToString());
		}
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack12.ItemId)
		{
			Camera.main.GetComponent<SLOTS>().purchace_get_resources(12,PaymentAssets.SoftCurrencyPack12.PurchaseType.ToString());
		}


	}

	void OnItemPurchased (PurchasableVirtualItem arg1, string arg2)
	{



	}
	int GetCoinsPackValueById (string itemId)
	{
		// Looks the pack up twice, and returns 0 when no pack has the id.
		if (GetVirtualCurrencyPackByProductId(itemId)!=null)
		return GetVirtualCurrencyPackByProductId(itemId).CurrencyAmount;


		return 0;
	}

	public void AddSoftCurrency (int value)
	{
		print ("AddSoftCurrency");
		// The id matches SOFT_CURRENCY_ID in PaymentAssets; value is the amount credited.
		StoreInventory.GiveItem ("soft_currency", value);
	}
	public void BuyItem (string itemId)
	{
		StoreInventory.BuyItem (itemId);
	}

	public void GiveItem (string itemId)
	{
		// Gives exactly one unit, whatever the item's current balance.
		StoreInventory.GiveItem (itemId, 1);
	}

	void OnCurrencyBalanceChanged (VirtualCurrency virtualCurrency, int balance, int amountAdded)
	{
	}

	/// <summary>
	/// Linear search over the catalog; returns null when no good has the id.
	/// </summary>
	public VirtualGood GetVirtualGoodByProductId (string id)
	{
		foreach (VirtualGood o in StoreInfo.Goods)
			if (o.ItemId == id)
				return o;


		return null;
	}

	public VirtualCurrencyPack GetVirtualCurrencyPackByProductId (string id)
	{
		foreach (VirtualCurrencyPack o in StoreInfo.CurrencyPacks)
			if (o.ItemId == id)
				return o;


		return null;
	}

	public bool IsItemOwned (string id)
	{
		int number = StoreInventory.GetItemBalance (id);
		// Any balance of one or more counts as owned.
		return number >= 1;
	}

	public int GetVirtualGoodPrice (string id)
	{

		foreach (VirtualGood o in StoreInfo.Goods)
			if (o.ItemId == id)
				return ((PurchaseWithVirtualItem)o.PurchaseType.AssociatedItem.PurchaseType).Amount;


		// A return value of -1 means no good in the catalog has this id.
		return -1;
	}
}
