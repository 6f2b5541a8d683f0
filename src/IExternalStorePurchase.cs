/// <summary>
/// A store contract: request product data, buy a product by ID, restore purchases, and track
/// whether the product list has loaded.
/// </summary>
public interface IExternalStorePurchase {
	
	bool productListLoaded { get; set; }
	void RequestProductData(string[] productIdentifiers);
	void PurchaseProduct(string productId);
	void Restore();
}
