/// <summary>
/// Re-broadcasts the ExternalStoreItemID in paymentDetails.data as EXTERNAL_ITEM_PURCHASED, so it
/// is granted through the store purchase flow.
/// </summary>
public class PurchasedCoinsWithRubiesCommand : Command.ICommand 
{
    public InternalPaymentDetails paymentDetails { private get; set; }

    public void Execute()
    {
        ExternalStoreItemID id = (ExternalStoreItemID)paymentDetails.data;
        Messenger.Broadcast("EXTERNAL_ITEM_PURCHASED", id.ToString());
    }
}
