// Stand-in for the Soomla store (in-app billing) plug-in, written for this project from the game's calls.
// No real store is reached: a market purchase asks SoomlaStore.Market, whose default answers unpaid, so no
// OnMarketPurchase is raised and nothing is credited. Only test code may hand in a market that pays.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	/// <summary>The billing side of the device's app store: answers whether a product was paid for.</summary>
	public interface IMarket
	{
		bool Purchase(string productId);
	}

	class UnpaidMarket : IMarket
	{
		public bool Purchase(string productId) { return false; }
	}

	public abstract class VirtualItem
	{
		public string Name, Description, ItemId;
		protected VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ItemId = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchaseType
	{
		public PurchasableVirtualItem AssociatedItem;
	}

	public class MarketItem
	{
		public string ProductId;
		public double Price;
	}

	public class PurchaseWithMarket : PurchaseType
	{
		public MarketItem MarketItem;
		public PurchaseWithMarket(string productId, double price) { MarketItem = new MarketItem { ProductId = productId, Price = price }; }
	}

	public class PurchaseWithVirtualItem : PurchaseType
	{
		public string TargetItemId;
		public int Amount;
		public PurchaseWithVirtualItem(string targetItemId, int amount) { TargetItemId = targetItemId; Amount = amount; }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;
		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId)
		{
			PurchaseType = purchaseType;
			purchaseType.AssociatedItem = this;
		}
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;
		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}
	}

	public class VirtualCategory
	{
		public string Name;
		public List<string> GoodItemIds = new List<string>();
	}

	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized;
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
	}

	public static class StoreInfo
	{
		public static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();
		public static List<VirtualGood> Goods = new List<VirtualGood>();
		public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack>();

		internal static VirtualItem Find(string itemId)
		{
			foreach (VirtualItem i in Currencies) if (i.ItemId == itemId) return i;
			foreach (VirtualItem i in Goods) if (i.ItemId == itemId) return i;
			foreach (VirtualItem i in CurrencyPacks) if (i.ItemId == itemId) return i;
			return null;
		}
	}

	public static class SoomlaStore
	{
		/// <summary>The app store's billing; unpaid unless a test hands in another.</summary>
		public static IMarket Market = new UnpaidMarket();

		public static void Initialize(IStoreAssets assets)
		{
			StoreInfo.Currencies = new List<VirtualCurrency>(assets.GetCurrencies());
			StoreInfo.Goods = new List<VirtualGood>(assets.GetGoods());
			StoreInfo.CurrencyPacks = new List<VirtualCurrencyPack>(assets.GetCurrencyPacks());
			// Balances are kept only in memory and reset to zero on each Initialize, unlike
			// Soomla, which keeps them in device storage. GetVersion and GetCategories are never
			// read here.
			StoreInventory.balances.Clear();
			StoreEvents.OnSoomlaStoreInitialized?.Invoke();
		}
	}

	public static class StoreInventory
	{
		internal static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

		public static int GetItemBalance(string itemId)
		{
			int b;
			// An id that is not in StoreInfo gives 0 here, where Soomla throws
			// VirtualItemNotFoundException.
			return balances.TryGetValue(itemId, out b) ? b : 0;
		}

		public static void GiveItem(string itemId, int amount)
		{
			// An id that is not in StoreInfo is still credited under that id here, while Soomla
			// throws VirtualItemNotFoundException.
			VirtualItem item = StoreInfo.Find(itemId);
			VirtualCurrencyPack pack = item as VirtualCurrencyPack;
			string target = pack != null ? pack.CurrencyItemId : itemId;
			int added = pack != null ? pack.CurrencyAmount * amount : amount;
			balances[target] = GetItemBalance(target) + added;
			VirtualCurrency currency = StoreInfo.Find(target) as VirtualCurrency;
			if (currency != null) StoreEvents.OnCurrencyBalanceChanged?.Invoke(currency, balances[target], added);
			VirtualGood good = item as VirtualGood;
			if (good != null) StoreEvents.OnGoodBalanceChanged?.Invoke(good, balances[target], added);
		}

		public static void BuyItem(string itemId)
		{
			PurchasableVirtualItem item = StoreInfo.Find(itemId) as PurchasableVirtualItem;
			// This stub throws ArgumentException for an unknown item and InvalidOperationException
			// for too small a balance, where Soomla throws VirtualItemNotFoundException and
			// InsufficientFundsException.
			if (item == null) throw new ArgumentException("no store item " + itemId);
			PurchaseWithMarket market = item.PurchaseType as PurchaseWithMarket;
			if (market != null)
			{
				if (!SoomlaStore.Market.Purchase(market.MarketItem.ProductId))
				{
					EngineHost.Output.WriteLine("[billing] purchase of " + itemId + " not paid");
					return;
				}
				EngineHost.Output.WriteLine("[billing] purchase of " + itemId + " paid");
				StoreEvents.OnMarketPurchase?.Invoke(item, string.Empty, new Dictionary<string, string>());
			}
			else
			{
				PurchaseWithVirtualItem price = (PurchaseWithVirtualItem)item.PurchaseType;
				if (GetItemBalance(price.TargetItemId) < price.Amount) throw new InvalidOperationException("not enough " + price.TargetItemId);
				balances[price.TargetItemId] -= price.Amount;
			}
			GiveItem(itemId, 1);
			StoreEvents.OnItemPurchased?.Invoke(item, string.Empty);
		}
	}
}
