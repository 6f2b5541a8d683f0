/*
 * Grants what an external store purchase or restore bought. The controller sets itemId and
 * displayAlert before each Execute: with displayAlert true it shows a success alert and logs
 * analytics, and with false the restore is silent. The parsed id is then checked against each
 * reward category in turn, so an id that matches several categories gets all of them. The
 * in-progress payment flag is cleared at the end.
 */
using Models.Adverts;

public class ExternalItemPurchasedCommand : Command.ICommand
{
    /// <summary>
    /// Set by Execute from itemId. The helper methods read this field instead of taking a
    /// parameter, so the parse must happen before they are called.
    /// </summary>
    ExternalStoreItemID externalStoreItemID;

    [IoC.Inject]
    public AdvertModel advertModel { private get; set; }

    [IoC.Inject]
    public IShowAlert showAlert { private get; set; }

    [IoC.Inject]
    public IAnalytics analytics { private get; set; }

    [IoC.Inject]
    public IPaymentModel paymentModel { private get; set; }

    [IoC.Inject]
    public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

    [IoC.Inject]
    public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

    [IoC.Inject]
    public CoinsModel coinModel { private get; set; }

    public string itemId { private get; set; }

    public bool displayAlert { private get; set; }

    public void Execute()
    {
        // Adverts are switched off on every Execute, silent restores included.
        advertModel.displayAdverts = false;
        Messenger.Broadcast("PURCHASE_POP_UP");

        if (!string.IsNullOrEmpty(itemId) && displayAlert)
        {
            analytics.LogEventWihParams("EXTERNAL_ITEM_PURCHASED", new string[] { itemId });
        }

        if (displayAlert)
        {
            showAlert.SuccessfulPurchase(PurchaseAlertClosed);
        }

        // The parse ignores case, so "doublecoins" matches DoubleCoins. Enum.Parse throws if
        // itemId is null, empty or not a member name.
        externalStoreItemID = (ExternalStoreItemID)System.Enum.Parse(typeof(ExternalStoreItemID), itemId, true);

        if (paymentModel.ExternalStoreItemIsNonConsumeable(externalStoreItemID))
        {
            NonConsumable(externalStoreItemID);
        }

        if (paymentModel.ExternalStoreItemIDIsSoftCurrency(externalStoreItemID))
        {
            SetSoftCurrency();
        }

        if (paymentModel.ExternalStoreItemIDIsPremiumCurrency(externalStoreItemID))
        {
            SetPremiumCurrency();
        }

        if (externalStoreItemID == ExternalStoreItemID.StarterPack)
        {
            SetStarterPack();
        }

        paymentModel.paymentInProgress = false;
    }

    void NonConsumable(ExternalStoreItemID externalStoreItemID)
    {
        // Only DoubleCoins has an effect here; any other non-consumable id passes through without
        // a grant.
        switch (externalStoreItemID)
        {
            case ExternalStoreItemID.DoubleCoins:
                coinModel.DoubleCoins();
                break;
        }
    }

    void SetSoftCurrency()
    {
        // The quantity comes from the payment model's value for this id, not from the id itself.
        int value = paymentModel.GetInternalCurrencyValue(externalStoreItemID);
        coinModel.IncreasePlayerCoinsNotSession(value);
    }

    void SetPremiumCurrency()
    {
        int value = paymentModel.GetInternalCurrencyValue(externalStoreItemID);
        premiumCurrencyModel.IncreasePlayerPremiumCurrency(value);
    }

    void SetStarterPack()
    {
        int coins = paymentModel.GetStarterPackCoins();
        int rubies = paymentModel.GetStarterPackRubies();
        int cutlass = paymentModel.GetStarterPackPowerUp(PowerUpSingleUse.Cutlas);
        int slowDown = paymentModel.GetStarterPackPowerUp(PowerUpSingleUse.SlowDown);
        int clearArea = paymentModel.GetStarterPackPowerUp(PowerUpSingleUse.ClearArea);

        coinModel.IncreaseUserCoinAmount(coins);
        premiumCurrencyModel.IncreasePlayerPremiumCurrency(rubies);
        powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, cutlass);
        powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.SlowDown, slowDown);
        powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.ClearArea, clearArea);

        // Marks the starter pack as no longer shown and tells listeners to hide it.
        paymentModel.showStarterPack = false;
        Messenger.Broadcast("HIDE_STARTER_PACK");
    }

    /// <summary>
    /// Callback for the success alert; its string argument is ignored.
    /// </summary>
    void PurchaseAlertClosed(string str)
    {
        Messenger.Broadcast("PURCHASE_ALERT_CLOSED");
    }
}
