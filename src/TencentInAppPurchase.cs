using System.Collections.Generic;
using IoC;

/// <summary>
/// The store on the Tencent platform. Its goods are not listed by the platform, so the product
/// list is made from the ids asked for that the Tencent payment model sells, at its prices in
/// yuan; a purchase is paid through the Tencent plugin, whose answer comes back through
/// TencentPluginManager. There is nothing to restore, so a restore ends as a failed payment.
/// </summary>
public class TencentInAppPurchase : IInitialize, IExternalStorePurchase
{
	private const string CURRENCY_SYMBOL = "¥";

	[Inject]
	public TencentPaymentModel paymentModel { private get; set; }

	public bool productListLoaded { get; set; }

	public void OnInject()
	{
		TencentPluginManager.paymentSuccess += PaymentSuccess;
		TencentPluginManager.paymentFail += PaymentFail;
		Messenger.AddListener("SCENE_CHANGE", Clean);
	}

	/// <summary>
	/// Empty slots in the array, left for ids that are not goods, are skipped, as are the goods
	/// not sold on this platform.
	/// </summary>
	public void RequestProductData(string[] productIdentifiers)
	{
		List<ExternalStoreItem> items = new List<ExternalStoreItem>();
		foreach(string id in productIdentifiers)
		{
			if(!string.IsNullOrEmpty(id))
			{
				ExternalStoreItemID goods = (ExternalStoreItemID)System.Enum.Parse(typeof(ExternalStoreItemID), id);
				if(paymentModel.IsIapAvailable(goods))
				{
					ExternalStoreItem item = new ExternalStoreItem();
					item.productIdentifier = id;
					item.title = id;
					item.price = paymentModel.GetRealWorldCurrencyCost(goods).ToString();
					item.currencySymbol = CURRENCY_SYMBOL;
					item.formattedPrice = CURRENCY_SYMBOL + item.price;
					items.Add(item);
				}
			}
		}
		productListLoaded = true;
		Messenger.Broadcast<List<ExternalStoreItem>>(PaymentMessage.EXTERNAL_SET_STORE_ITEMS, items);
	}

	public void PurchaseProduct(string productId)
	{
		TencentPlugin.Pay(productId);
	}

	public void Restore()
	{
		Messenger.Broadcast(PaymentMessage.PAYMENT_FAIL_EXTERNAL);
	}

	private void PaymentSuccess(string goodsId)
	{
		Messenger.Broadcast<string>(PaymentMessage.EXTERNAL_ITEM_PURCHASED, goodsId);
	}

	private void PaymentFail(string goodsId)
	{
		Messenger.Broadcast(PaymentMessage.PAYMENT_FAIL_EXTERNAL);
	}

	/// <summary>
	/// The plugin events are static, so handlers are detached on scene change.
	/// </summary>
	private void Clean()
	{
		TencentPluginManager.paymentSuccess -= PaymentSuccess;
		TencentPluginManager.paymentFail -= PaymentFail;
	}
}
