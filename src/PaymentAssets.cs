using Soomla;
using Soomla.Store;
 

/// <summary>
/// Supplies the store catalogue to Soomla: one soft currency, twelve market-bought packs of it, and
/// no goods or categories.
/// </summary>
public class PaymentAssets : IStoreAssets
{
    
    public int GetVersion()
    {
        // Soomla compares this number with the stored catalogue, so raise it whenever the item set
        // or prices change.
        return 3;
    }

    public VirtualCurrency[] GetCurrencies()
    {
        return new VirtualCurrency[] { SoftCurrency};
    }

    public VirtualGood[] GetGoods()
    {
        // The store has no virtual goods, so any goods lookup on this catalogue finds nothing.
        return new VirtualGood[0];
    }

    public VirtualCurrencyPack[] GetCurrencyPacks()
    {
        // Every pack built below must appear here, or the store will not offer it.
        return new VirtualCurrencyPack[] {   
                        SoftCurrencyPack1,SoftCurrencyPack2,SoftCurrencyPack3,SoftCurrencyPack4,SoftCurrencyPack5,
                        SoftCurrencyPack6,SoftCurrencyPack7,SoftCurrencyPack8,SoftCurrencyPack9,SoftCurrencyPack10,
                        SoftCurrencyPack11,SoftCurrencyPack12
        };
    }

    public VirtualCategory[] GetCategories()
    {
        return new VirtualCategory[0];
    }

    /// <summary>
    /// This must stay equal to the item id passed to SoftCurrency and to every pack's currency
    /// argument.
    /// </summary>
    public const string SOFT_CURRENCY_ID = "soft_currency";

    /// <summary>
    /// Each pack id is also the market product id, so it must match the product set up in the app
    /// store exactly, spelling included.
    /// </summary>
    public const string SOFT_CURRENCY_PACK_1_ID = "purchace1";
    public const string SOFT_CURRENCY_PACK_2_ID = "purchace2";
    public const string SOFT_CURRENCY_PACK_3_ID = "purchace3";
    public const string SOFT_CURRENCY_PACK_4_ID = "purchace4";
    public const string SOFT_CURRENCY_PACK_5_ID = "purchace5";
	/// <summary>
	/// Ids from pack 6 onward do not follow the pack number, so look packs up by constant, not by
	/// position.
	/// </summary>
	public const string SOFT_CURRENCY_PACK_6_ID = "purchace200";
    public const string SOFT_CURRENCY_PACK_7_ID = "purchace300";
    public const string SOFT_CURRENCY_PACK_8_ID = "purchace400";
    public const string SOFT_CURRENCY_PACK_9_ID = "purchace1000";
	public const string SOFT_CURRENCY_PACK_10_ID = "purchace25";
    public const string SOFT_CURRENCY_PACK_11_ID = "purchace40";
    public const string SOFT_CURRENCY_PACK_12_ID = "purchace50";
 

    /// <summary>
    /// The third argument is the item id that the packs and StoreInventory.GiveItem refer to.
    /// </summary>
    public static VirtualCurrency SoftCurrency = new VirtualCurrency(
            "SOFT_CURRENCY",                          // name
            string.Empty,                              // description
            "soft_currency"                              // item id
        );

    /**
		 * Packs of currencies.	
		 */


	public static VirtualCurrencyPack SoftCurrencyPack1 = new VirtualCurrencyPack(
    "Purchace1", // name 
    "In App Currency Purchace of 1st option", // description
    "purchace1", // item id
    2000,  // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_1_ID, 1.99)
);

	/// <summary>
	/// A pack's name and description are display text only; the integer argument is what the store
	/// credits.
	/// </summary>
	public static VirtualCurrencyPack SoftCurrencyPack2 = new VirtualCurrencyPack(
    "CREDITS PACK 5500", // name
    "ADD 5500 CREDITS", // description
    "purchace2", // item id
    5500, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_2_ID, 3.49)
);

	public static VirtualCurrencyPack SoftCurrencyPack3 = new VirtualCurrencyPack(
    "CREDITS PACK 11500", // name
    "ADD 11500 CREDITS", // description
    "purchace3", // item id
    11500, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_3_ID, 7.99)
);

	public static VirtualCurrencyPack SoftCurrencyPack4 = new VirtualCurrencyPack(
    "CREDITS PACK 25000", // name
    "ADD 25000 CREDITS", // description
    "purchace4", // item id
    25000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_4_ID, 14.99)
);

	public static VirtualCurrencyPack SoftCurrencyPack5 = new VirtualCurrencyPack(
    "CREDITS PACK 50000", // name
    "ADD 50000 CREDITS", // description
    "purchace5", // item id
    50000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_5_ID, 29.99)
);
	
	/// <summary>
	/// The price is the market price for the product id; the amount credited is the integer
	/// argument, the amount that the name gives.
	/// </summary>
	public static VirtualCurrencyPack SoftCurrencyPack6 = new VirtualCurrencyPack(
    "CREDITS PACK 20000", // name
    "ADD 20000 CREDITS", // description
    "purchace200", // item id
    20000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_6_ID, 1.99)
);
	public static VirtualCurrencyPack SoftCurrencyPack7 = new VirtualCurrencyPack(
    "CREDITS PACK 30000", // name
    "ADD 30000 CREDITS", // description
    "purchace300", // item id
    30000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_7_ID, 1.99)
);
	
	public static VirtualCurrencyPack SoftCurrencyPack8 = new VirtualCurrencyPack(
    "CREDITS PACK 40000", // name
    "ADD 40000 CREDITS", // description
    "purchace400", // item id
    40000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_8_ID, 1.99)
);	
	public static VirtualCurrencyPack SoftCurrencyPack9 = new VirtualCurrencyPack(
    "CREDITS PACK 100000", // name
    "ADD 100000 CREDITS", // description
    "purchace1000", // item id
    100000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_9_ID, 1.99)
);
	public static VirtualCurrencyPack SoftCurrencyPack10 = new VirtualCurrencyPack(
    "CREDITS PACK 10000", // name
    "ADD 10000 CREDITS", // description
    "purchace25", // item id
    10000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_10_ID, 1.49)
);
	public static VirtualCurrencyPack SoftCurrencyPack11 = new VirtualCurrencyPack(
    "CREDITS PACK 10000", // name
    "ADD 10000 CREDITS", // description
    "purchace40", // item id
    10000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_11_ID, 1.20)
);	
	public static VirtualCurrencyPack SoftCurrencyPack12 = new VirtualCurrencyPack(
    "CREDITS PACK 10000", // name
    "ADD 10000 CREDITS", // description
    "purchace50", // item id
    10000, // number of currencies in the pack
    "soft_currency", // the currency associated with this pack
    new PurchaseWithMarket(SOFT_CURRENCY_PACK_12_ID, 0.99)
);	
}
