/// <summary>
/// The same six string fields as the other store purchase record, here for a second store.
/// </summary>
public struct GooglePlayPurchaseData
{
    public string orderId;
    public string packageName;
    public string productId;
    public string purchaseTime;
    public string purchaseState;
    public string purchaseToken;
}
