/*
 * Connects external store messages to commands. OnInject builds each command once through the
 * factory and registers Messenger listeners, so each message type reuses one command instance. A
 * handler copies the payload onto the command's properties and then calls Execute, so a command's
 * inputs keep the values from the last message. Purchase and silent restore share one
 * ExternalItemPurchasedCommand and differ only in displayAlert.
 */
using System.Collections.Generic;

public class ExternalPaymentController : IoC.IInitialize
{
    SetExternalStoreItemsCommand setExternalStoreItemsCommand;
    BuyExternalCurrencyCommand buyExternalCurrencyCommand;
    ExternalItemPurchasedCommand externalItemPurchasedCommand;
    GetExternalItemsForSaleCommand getExternalItemsForSaleCommand;

    [IoC.Inject]
    public Command.ICommandFactory commandFactory { private get; set; }

    public void OnInject()
    {
        setExternalStoreItemsCommand = commandFactory.Build<SetExternalStoreItemsCommand>();
        Messenger.AddListener<List<ExternalStoreItem>>("EXTERNAL_SET_STORE_ITEMS", SetExternalStoreItems);

        buyExternalCurrencyCommand = commandFactory.Build<BuyExternalCurrencyCommand>();
        Messenger.AddListener<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", BuyCurrency);

        externalItemPurchasedCommand = commandFactory.Build<ExternalItemPurchasedCommand>();
        Messenger.AddListener<string>("EXTERNAL_ITEM_PURCHASED", ItemPurchased);
        Messenger.AddListener<string>("SILENT_RESTORE", SilentRestore);

        getExternalItemsForSaleCommand = commandFactory.Build<GetExternalItemsForSaleCommand>();
        Messenger.AddListener("EXTERNAL_GET_ITEMS_FOR_SALE", getExternalItemsForSaleCommand.Execute);

        // Commands that need no input register Execute directly as the listener, and these two are
        // kept only as locals.
        Command.ICommand paymentFailedCommand = commandFactory.Build<ExternalPaymentFailedCommand>();
        Messenger.AddListener("PAYMENT_FAIL_EXTERNAL", paymentFailedCommand.Execute);

        Command.ICommand externalStoreItemsFailedCommand = commandFactory.Build<ExternalStoreItemsFailedCommand>();
        Messenger.AddListener("EXTERNAL_STORE_ITEMS_FAIL", externalStoreItemsFailedCommand.Execute);
    }

    void SetExternalStoreItems(List<ExternalStoreItem> externalStoreItems)
    {
        setExternalStoreItemsCommand.externalStoreItems = externalStoreItems;
        setExternalStoreItemsCommand.Execute();
    }

    void BuyCurrency(ExternalStoreItemID id)
    {
        buyExternalCurrencyCommand.externalStoreItemID = id;
        buyExternalCurrencyCommand.Execute();
    }

    void ItemPurchased(string itemId)
    {
        // displayAlert must be set before Execute, because the shared command keeps whatever value
        // the previous message left.
        externalItemPurchasedCommand.displayAlert = true;
        externalItemPurchasedCommand.itemId = itemId;
        externalItemPurchasedCommand.Execute();
    }

    void SilentRestore(string itemId)
    {
        // Same command as a normal purchase, but without the success alert or the analytics event.
        externalItemPurchasedCommand.displayAlert = false;
        externalItemPurchasedCommand.itemId = itemId;
        externalItemPurchasedCommand.Execute();       
    }
}
