using System.Collections.Generic;
using IoC;

/// <summary>
/// The store on the Tencent platform. Its goods are not listed by the platform, so the product
/// list is made from the ids asked for; a purchase is paid through the Tencent plugin, whose
/// answer comes back through TencentPluginManager. There is nothing to restore, so a restore
/// ends as a failed payment.
/// </summary>
public class TencentInAppPurchase : IInitialize, IExternalStorePurchase
{
	public bool productListLoaded { get; set; }

	public void OnInject()
	{
		TencentPluginManager.paymentSuccess += PaymentSuccess;
		TencentPluginManager.paymentFail += PaymentFail;
		Messenger.AddListener("SCENE_CHANGE", Clean);
	}

	/// <summary>
	/// Empty slots in the array, left for ids that are not goods, are skipped.
	/// </summary>
	public void RequestProductData(string[] productIdentifiers)
	{
		List<ExternalStoreItem> items = new List<ExternalStoreItem>();
		foreach(string id in productIdentifiers)
		{
			if(!string.IsNullOrEmpty(id))
			{
				ExternalStoreItem item = new ExternalStoreItem();
				item.productIdentifier = id;
				item.title = id;
				items.Add(item);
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
