/// <summary>
/// Spends in-game currency or unlock tokens on a purchase described by paymentDetails, which the
/// caller sets before Execute. The payment type picks a branch. Each branch checks the balance. On
/// success it deducts the amount, broadcasts paymentDetails on its callbackMessage so that listener
/// can grant the item, logs analytics and plays the success feedback. On a shortfall it stores in
/// the payment model how much more is needed and broadcasts a not-enough message.
/// </summary>
public class InternalPaymentCommand : Command.ICommand
{
    [IoC.Inject]
    public IAnalytics analytics { private get; set; }

    [IoC.Inject]
    public IPaymentModel paymentModel { private get; set; }

    [IoC.Inject]
    public CoinsModel coinsModel { private get; set; }

    [IoC.Inject]
    public UnlockTokenModel characterTokenModel { private get; set; }

    [IoC.Inject]
    public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

    [IoC.Inject]
    public BuyCurrencyInGameModel buyCurrencyInGameModel { private get; set; }

    public InternalPaymentDetails paymentDetails { private get; set; }

    public void Execute()
    {
        // While a payment is already in progress, Execute does nothing.
        if (!paymentModel.paymentInProgress)
        {
            paymentModel.paymentInProgress = true;

            switch (paymentDetails.paymentType)
            {
                case InternalPaymentType.SoftCurrency:
                    SoftCurrency();
                    break;

                case InternalPaymentType.PremiumCurrency:
                    PremiumCurrency();
                    break;

                case InternalPaymentType.UnlockToken:
                    CharacterToken();
                    break;
            }
        }
    }

    void SoftCurrency()
    {
        if (coinsModel.playerCoins >= paymentDetails.paymentAmount)
        {
            coinsModel.DecreasePlayerCoinAmount(paymentDetails.paymentAmount);
            SuccessAlert();
            Messenger.Broadcast(paymentDetails.callbackMessage, paymentDetails);
            analytics.LogEventWihParams("INTERNAL_SOFT_CURRENCY_PURCHASE", new string[]
            {
                "" + paymentDetails.paymentAmount
            });
        }
        else
        {
            // Shortfall example: a price of 500 against 320 coins stores 180.
            paymentModel.softCurrencyAmountNeeded = paymentDetails.paymentAmount - coinsModel.playerCoins;
            Messenger.Broadcast("PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY");
        }
    }

    void PremiumCurrency()
    {
        if (premiumCurrencyModel.playerPremiumCurrency >= paymentDetails.paymentAmount)
        {
            premiumCurrencyModel.DecreasePlayerPremiumCurrency(paymentDetails.paymentAmount);
            SuccessAlert();
            Messenger.Broadcast(paymentDetails.callbackMessage, paymentDetails);
            analytics.LogEventWihParams("INTERNAL_PREMIUM_CURRENCY_PURCHASE", new string[]
            {
                "" + paymentDetails.paymentAmount
            });
        }
        else
        {
            // Same shortfall rule as soft currency: the price minus the current premium balance.
            paymentModel.premiumCurrencyAmountNeeded = paymentDetails.paymentAmount - premiumCurrencyModel.playerPremiumCurrency;
            Messenger.Broadcast("PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY");
        }
    }

    void CharacterToken()
    {
        // For token payments, data holds the UnlockToken kind; any other type in data makes this
        // cast throw.
        UnlockToken characterToken = (UnlockToken)paymentDetails.data;

        if (characterTokenModel.GetUnlockTokens(characterToken) >= paymentDetails.paymentAmount)
        {
            characterTokenModel.DecreaseCharacterTokens(characterToken, paymentDetails.paymentAmount);
            Messenger.Broadcast(paymentDetails.callbackMessage, paymentDetails);
            analytics.LogEventWihParams("INTERNAL_CHARACTER_TOKEN_PURCHASE", new string[]
            {
                "" + paymentDetails.paymentAmount
            });
            // Unlike the currency branches, this branch runs the success feedback after the
            // callback and the analytics, not before them.
            SuccessAlert();
        }
        else
        {
            paymentModel.tokensNeeded = paymentDetails.paymentAmount - characterTokenModel.GetUnlockTokens(characterToken);
            Messenger.Broadcast("PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS");
        }
    }

    void SuccessAlert()
    {
        // The purchase pop-up is skipped when the buy-currency-in-game mode is Continue; the
        // purchase sound plays in both cases.
        if (buyCurrencyInGameModel.buyCurrencyInGame != BuyCurrencyInGame.Continue)
        {
            Messenger.Broadcast("PURCHASE_POP_UP");
        }

        Messenger.Broadcast("PLAY_AUDIO", AudioType.Purchased);
        // Clearing the flag here ends the payment, so the next MAKE_PAYMENT can go ahead.
        paymentModel.paymentInProgress = false;
    }

    void CloseAlert(string str)
    {
        paymentModel.paymentInProgress = false;
    }
}
