/*
 * Requests store product data for ExternalStoreItemID names other than Null and Restore, and does
 * nothing once the product list has loaded.
 */
using System;

public class GetExternalItemsForSaleCommand : Command.ICommand 
{
    [IoC.Inject]
    public IExternalStorePurchase externalStorePurchase { private get; set; }

    public void Execute()
    {
        // Retries broadcast by the store-items failure command also arrive here, and this check
        // turns them into no-ops once products are loaded.
        if (!externalStorePurchase.productListLoaded)
        {
            Array results = Enum.GetValues(typeof(ExternalStoreItemID));
                        
            string[] storeItems = new string[results.Length - 2];

            for (int i = 0; i < results.Length; i++)
            {
                if (results.GetValue(i).ToString() != ExternalStoreItemID.Null.ToString() && results.GetValue(i).ToString() != ExternalStoreItemID.Restore.ToString())
                {
                    storeItems[i] = results.GetValue(i).ToString();
                }
            }
            externalStorePurchase.RequestProductData(storeItems);
        }
    }
}
