/*
 * Stores the fetched store items in the payment model and clears the connection-failure flag that
 * the failure command sets.
 */
using System.Collections.Generic;

public class SetExternalStoreItemsCommand : Command.ICommand 
{
    public List<ExternalStoreItem> externalStoreItems { private get; set; }

    [IoC.Inject]
    public IPaymentModel paymentModel { private get; set; }

    public void Execute()
    {
        paymentModel.connectionFail = false;
        paymentModel.SetExternalStoreItems(externalStoreItems);
    }
}
