/// <summary>
/// Holds one store purchase record, with every field kept as a string, including the purchase time
/// and state.
/// </summary>
public struct AmazonPurchaseData
{
    public string orderId;
    public string packageName;
    public string productId;
    public string purchaseTime;
    public string purchaseState;
    public string purchaseToken;
}
