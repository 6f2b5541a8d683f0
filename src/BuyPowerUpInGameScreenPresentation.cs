/*
 * Presents the in-game offer for a single-use power-up. BUY_POWER_UP_SCREEN pauses the game,
 * stores the chosen power-up here and as the model's previous single-use power-up, and shows the
 * screen. The label getters read name, description, cost and currency for that stored power-up.
 * BuyButton records SingleUsePowerUp as the purchase context before MAKE_PAYMENT, so
 * PURCHASE_ALERT_CLOSED reopens this screen only in that context.
 */
using UnityEngine;
using IoC;

public class BuyPowerUpInGameScreenPresentation : AbstractPresentation, IInitialize
{
    public readonly string powerUpValueChanged = "powerUpValueChanged";
    
    public PowerUpSingleUse powerUp
    {
        get;
        private set;
    }

    [Inject]
    public PowerUpSingleUseModel powerUpSingleUseModel
    {
        private get;
        set;
    }

    [Inject]
    public BuyCurrencyInGameModel buyCurrencyInGameModel
    {
        private get;
        set;
    }

    public void OnInject()
    {
        Listeners();
    }

    private void Listeners()
    {
        Messenger.AddListener<PowerUpSingleUse>("BUY_POWER_UP_SCREEN", DisplayScreen);
        Messenger.AddListener<PowerUpSingleUse>("POWER_UP_SINGLE_USE_INCREASE", PowerUpIncrease);

        // These messages hide the screen without resuming the game or starting the countdown,
        // unlike CloseButton.
        Messenger.AddListener("POWER_UP_PROMPT_SCREEN", HideScreen);
        Messenger.AddListener("NOT_ENOUGH_RUBIES_SCREEN", HideScreen);
        Messenger.AddListener("NOT_ENOUGH_COINS_SCREEN", HideScreen);
        Messenger.AddListener("HIDE_POWER_UP_IN_GAME", HideScreen);
        Messenger.AddListener("PURCHASE_ALERT_CLOSED", PurchaseAlertClosed);
    }

    private void DisplayScreen(PowerUpSingleUse powerUp)
    {
        Messenger.Broadcast("PAUSE_GAME");

        this.powerUp = powerUp;
        powerUpSingleUseModel.previousSingleUsePowerUp = powerUp;
        DisplayScreen();
    }

    /// <summary>
    /// Any single-use increase closes the screen, whichever power-up it concerns, and therefore
    /// also resumes play.
    /// </summary>
    private void PowerUpIncrease(PowerUpSingleUse powerUp)
    {
        CloseButton();
    }

    protected override void SetScreen()
    {
        analyticsScreen = "BUY_POWER_UP_SCREEN";
        screen = screenModel.buyPowerUpInGameScreen;
    }

    private void PurchaseAlertClosed()
    {
        if(buyCurrencyInGameModel.buyCurrencyInGame == BuyCurrencyInGame.SingleUsePowerUp)
        {
            // Reopens through the base DisplayScreen, so the game is not paused again and powerUp
            // keeps its earlier value.
            DisplayScreen();
        }
    }

    public string GetName()
    {
        return powerUpSingleUseModel.GetPowerUpSingleUseName(powerUp);
    }

    public string GetDescription()
    {
        return powerUpSingleUseModel.GetPowerUpSingleUseDescription(powerUp);
    }

    public int GetCost()
    {
        return powerUpSingleUseModel.GetSingleUseCost(powerUp);
    }

    public InternalPaymentType GetPaymentType()
    {
        return powerUpSingleUseModel.GetSingleUseCurrency(powerUp);
    }

    /*
     * Button Interaction
     */

    public void BuyButton()
    {
        buyCurrencyInGameModel.buyCurrencyInGame = BuyCurrencyInGame.SingleUsePowerUp;
        
        InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
        paymentDetails.paymentType = GetPaymentType();
        paymentDetails.paymentAmount = GetCost();
        paymentDetails.callbackMessage = "POWER_UP_SINGLE_USE_PURCHASED";
        paymentDetails.showSuccessfulAlert = true;
        // The power-up object rides along as the payment's data, next to
        // POWER_UP_SINGLE_USE_PURCHASED as the reply message.
        paymentDetails.data = powerUp;
        
        Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
    }

    /// <summary>
    /// Hides first, then resumes and restarts the countdown; PowerUpIncrease also ends up here.
    /// </summary>
    public void CloseButton()
    {
        HideScreen();
        Messenger.Broadcast("PAUSESCREEN_RESUME");
        Messenger.Broadcast("START_COUNTDOWN");
    }
}
