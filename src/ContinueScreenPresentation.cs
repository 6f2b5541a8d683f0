/*
 * Runs the continue offer shown when the player is hit. GAME_OVER_HIT is ignored once the game
 * state is Finished; otherwise it records the reason, plays the continue audio, calls
 * IncreaseContinueCost and shows the screen with a banner ad. ContineCost computes the price and
 * caches it in continueCost, which PurchaseContinueGame charges, so the view must read the cost
 * before the buy button is used. A completed payment arrives as CONTINUE_GAME, which restarts the
 * countdown and hides the screen.
 */
using UnityEngine;
using IoC;

public class ContinueScreenPresentation : AbstractPresentation, IInitialize
{
    public readonly string premiumCurrencyChanged = "premiumCurrencyChanged";
    
    [Inject]
    public ScoreModel scoreModel
    {
        private get;
        set;
    }

    [Inject]
    public PremiumCurrencyModel premiumCurrencyModel
    {
        private get;
        set;
    }

    [Inject]
    public IPaymentModel paymentModel
    {
        private get;
        set;
    }

    [Inject]
    public GameStateModel gameStateModel
    {
        private get;
        set;
    }

    [Inject]
    public PlayerModel playerModel
    {
        private get;
        set;
    }

    [Inject]
    public PlayerCharactersModel playerCharactersModel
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

    [Inject]
    public IWatchVideoAdvert watchVideoAdvert
    {
        private get;
        set;
    }

    private int continueCost;

    public void OnInject()
    {
        Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", ShowcontineScreen);

        // HideScreen checks for null, so this listener is harmless even if it runs before
        // SetScreen has assigned the screen.
        Messenger.AddListener("SCREENS_SET", HideScreen);
        Messenger.AddListener("NOT_ENOUGH_RUBIES_SCREEN", HideScreen);
        Messenger.AddListener("END_GAME", HideScreen);
        
        Messenger.AddListener<InternalPaymentDetails>("CONTINUE_GAME", ContineGame);

        Messenger.AddListener("PURCHASE_ALERT_CLOSED", PurchaseAlertClosed);
        Messenger.AddListener<int>("PREMIUM_CURRENCY_UPDATE", PremiumCurrencyUpdate);
    }

    protected override void SetScreen()
    {
        analyticsScreen = "GAME_OVER_HIT";
        screen = screenModel.contineScreen;
    }

    private void ShowcontineScreen(GameOverReason gameOverReason)
    {
        if(gameStateModel.state != GameState.Finished)
        {
            gameStateModel.gameOverReason = gameOverReason;

            Messenger.Broadcast("PAUSE_GAME_MUSIC");
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Continue);
            // IncreaseContinueCost runs on every offer, before the screen shows and before the
            // view can read ContineCost.
            paymentModel.IncreaseContinueCost();
            DisplayScreen();
        }
    }

    /// <summary>
    /// The banner ad is requested before the screen shows; ContineGame hides it again, while
    /// END_GAME and NOT_ENOUGH_RUBIES_SCREEN only hide the screen.
    /// </summary>
    protected override void DisplayScreen()
    {
        Messenger.Broadcast("DISPLAY_BANNER_AD");
        base.DisplayScreen();
    }

    /// <summary>
    /// The payment details are not read; the analytics event always names premium currency.
    /// </summary>
    private void ContineGame(InternalPaymentDetails paymentDetails)
    {
        analytics.LogEvent("CONTINUE_GAME_USING_PREMIUM_CURRENCY");
        Messenger.Broadcast("START_COUNTDOWN");
        Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
        Messenger.Broadcast("HIDE_BANNER_AD");
        HideScreen();
    }

    private void PremiumCurrencyUpdate(int value)
    {
        // The new balance is not stored here; views reread it through PlayerPremiumCurrencyString.
        UpdateProperty(premiumCurrencyChanged);
    }

    private void PurchaseAlertClosed()
    {
        // Retries the purchase only when the last in-game purchase context was Continue, using the
        // cost cached earlier.
        if(buyCurrencyInGameModel.buyCurrencyInGame == BuyCurrencyInGame.Continue)
        {
            PurchaseContinueGame();
        }
    }

    /*
     * Labels
     */

    public string GetResonForGameEnd()
    {
        // Any reason other than the three listed returns an empty string.
        string reason = string.Empty;

        switch(gameStateModel.gameOverReason)
        {
            case GameOverReason.Projectile:
                reason = Localization.instance.Get("continueScreenReasonProjectile");
                break;
            case GameOverReason.Bomb:
                reason = Localization.instance.Get("continueScreenReasonBomb");
                break;
            case GameOverReason.ShieldBomb:
                reason = Localization.instance.Get("continueScreenReasonShieldBomb");
                break;
        }

        return reason;
    }

    public string GetScoreForBestNeeded()
    {
        // Negative once the score passes the best; best 500 and score 620 gives "-120".
        return (scoreModel.bestScore - scoreModel.score).ToString();
    }

    public string PlayerPremiumCurrencyString()
    {
        return premiumCurrencyModel.playerPremiumCurrency.ToString();
    }

    public int ContineCost()
    {
        int cost = paymentModel.GetContinueCost();
        PlayerCharacterType type = playerModel.playerCharacter.type;
        bool free = playerCharactersModel.CurrentCharacterPremiumCurrencyGivenFirstFree(type);

        // When the free-first check holds for the current character, the cost becomes 0 whatever
        // the payment model returned; 5 becomes 0.
        if(free)
        {
            cost = 0;
        }

        // Cached for PurchaseContinueGame; until this method runs, continueCost is 0.
        continueCost = cost;

        return cost;
    }

    /*
     * Button Interactions
     */

    public void PurchaseContinueGame()
    {
        // Records Continue as the purchase context, so PurchaseAlertClosed can retry this
        // purchase.
        buyCurrencyInGameModel.buyCurrencyInGame = BuyCurrencyInGame.Continue;

        InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
        paymentDetails.paymentType = InternalPaymentType.PremiumCurrency;
        paymentDetails.paymentAmount = continueCost;
        paymentDetails.callbackMessage = "CONTINUE_GAME";
        Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
    }

    public bool IsVideoAvailable()
    {
        return watchVideoAdvert.IsVideoAvailable();
    }

    public void VideoAdvertButton()
    {
        // Only broadcasts the request; it does not check IsVideoAvailable itself.
        Messenger.Broadcast<VideoAdvertType>("WATCH_VIDEO", VideoAdvertType.FREE_CONTINUE);
    }

    public void GameOver()
    {
        Messenger.Broadcast("END_GAME");
    }
}
