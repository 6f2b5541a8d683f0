/*
 * Marks the store connection as failed, waits about one second of real time, then asks again for
 * the items for sale.
 */
using System.Collections;
using UnityEngine;

public class ExternalStoreItemsFailedCommand : Command.ICommand 
{
    [IoC.Inject]
    public IPaymentModel paymentModel { private get; set; }

    public void Execute()
    {
        paymentModel.connectionFail = true;
        Coroutiner.StartCoroutine(AttemptToGetItemsForSale());
    }

    IEnumerator AttemptToGetItemsForSale()
    {
        // Real time is used, so the wait still ends when Time.timeScale is zero.
        float start = Time.realtimeSinceStartup;
        int delayAmount = 1;

        while (Time.realtimeSinceStartup < start + delayAmount)
        {
            yield return null;
        }

        Messenger.Broadcast("EXTERNAL_GET_ITEMS_FOR_SALE");
    }
}
