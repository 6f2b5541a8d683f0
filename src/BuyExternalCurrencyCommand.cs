/// <summary>
/// Starts a store purchase or restore, and sets the in-progress flag first. Later requests are
/// ignored until the purchased command or the payment-failed command clears that flag.
/// </summary>
public class BuyExternalCurrencyCommand : Command.ICommand
{
    [IoC.Inject]
    public IExternalStorePurchase externalStorePurchase { private get; set; }

    [IoC.Inject]
    public IPaymentModel paymentModel { private get; set; }

    public ExternalStoreItemID externalStoreItemID { private get; set; }

    public void Execute()
    {
        if (!paymentModel.paymentInProgress)
        {
            paymentModel.paymentInProgress = true;

            if (externalStoreItemID == ExternalStoreItemID.Restore)
            {
                externalStorePurchase.Restore();
            }
            else
            {
                // Every other id is sent to the store by its enum name.
                externalStorePurchase.PurchaseProduct(externalStoreItemID.ToString());
            }
        }
    }
}
