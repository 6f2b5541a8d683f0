/*
 * Runs the power-up shop: a button press records which single-use item or upgrade is selected, and
 * GetName, GetDescription, GetAmount and BuyPowerUp all branch on that selection. Purchases go out
 * as MAKE_PAYMENT requests built here, and update messages from elsewhere become UpdateProperty
 * calls with string keys that say which part changed. Init and Enable both preselect ClearArea so
 * the detail panel opens with an item.
 */
using UnityEngine;
using IoC;

public class PowerUpScreenPresentation : AbstractPresentation, IInitialize
{
    [Inject]
    public PowerUpSingleUseModel powerUpSingleUseModel { private get; set;}
	[Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel { private get; set;}
    [Inject]
    public MenuScreenModel menuScreenModel { private get; set; }
	/// <summary>
	/// Last single-use item chosen; read only while type is SingleUse.
	/// </summary>
	public PowerUpSingleUse powerUpSingleUseSelected { get; private set; }
	/// <summary>
	/// Last upgradeable power-up chosen; read only while type is Upgrade.
	/// </summary>
	public PowerUp powerUpSelected { get; private set; }

	private enum PowerUpTypeSelected
	{
		SingleUse,
		Upgrade
	};
	/// <summary>
	/// Holds SingleUse, the first enum member, before any button press; Init and Enable also set it
	/// explicitly.
	/// </summary>
	private PowerUpTypeSelected type;

	/// <summary>
	/// Keys passed to UpdateProperty: the first two mark a change of selection, the last two a
	/// change in owned amount or upgrade level.
	/// </summary>
	public readonly string singleUsePropertyChanged = "singleUsePropertyChanged";
	public readonly string powerUpUpgradePropertyChanged = "powerUpUpgradePropertyChanged";
	public readonly string singleUseAmountPropertyChanged = "singleUseAmountPropertyChanged";
	public readonly string powerUpUpgradeLevelPropertyChanged = "powerUpUpgradeLevelPropertyChanged";

	#region Implementation of IInitialize
	public void OnInject ()
	{
		Messenger.AddListener("POWERUP_SCREEN", DisplayScreen);
		Messenger.AddListener("MENU_SCREEN", HideScreen);
		Messenger.AddListener("MENU_SCREEN_ADVERT", HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN", HideScreen);
		Messenger.AddListener("POWER_UP_SINGLE_USE_UPDATED", PowerUpSingleUseAmountUpdate);
		Messenger.AddListener<PowerUp>("POWER_UP_UPGRADE_UPDATED", PowerUpUpgradeUpdate);
	}
	#endregion

	/// <summary>
	/// Init additionally broadcasts MENU_POP_UP; Enable only resets the selection.
	/// </summary>
	public void Init ()
	{
        SingleUsePowerUpButton(PowerUpSingleUse.ClearArea);
        Messenger.Broadcast("MENU_POP_UP");
	}

    public void Enable()
    {
        SingleUsePowerUpButton(PowerUpSingleUse.ClearArea);
    }

	#region Overrides of AbstractPresentation
	protected override void SetScreen ()
	{
		analyticsScreen = "POWERUP_SCREEN";
		screen = screenModel.powerUpScreen;
	}
	#endregion

	/// <summary>
	/// Plays the start sound and stops menu music before the game loading scene is requested.
	/// </summary>
	public void StartGameButton ()
	{
       Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.StartGameSound);
       Messenger.Broadcast("STOP_MENU_MUSIC");
       Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
	}

    public void BackButton()
    {
        Messenger.Broadcast("MENU_SCREEN");
    }

    /// <summary>
    /// The selection is stored before UpdateProperty so anything reacting to the key reads the new
    /// item through the getters.
    /// </summary>
    public void SingleUsePowerUpButton(PowerUpSingleUse powerUpSingleUse)
    {
        type = PowerUpTypeSelected.SingleUse;
        powerUpSingleUseSelected = powerUpSingleUse;
        UpdateProperty(singleUsePropertyChanged);
    }

    public void PowerUpUpgradeButton(PowerUp powerUp)
    {
        type = PowerUpTypeSelected.Upgrade;
        powerUpSelected = powerUp;
        UpdateProperty(powerUpUpgradePropertyChanged);
    }

	public int GetSingleUsePowerUpCount (PowerUpSingleUse powerUpSingleUse)
	{
		return powerUpSingleUseModel.GetSingleUseAmount(powerUpSingleUse);
	}

	public PowerUpUpgrade GetPowerUpUpgrade (PowerUp powerUp)
	{
		return powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
	}

	public bool IsMaxUpgrade (PowerUp powerUp)
	{
		return powerUpUpgradeModel.IsMaxUpgrade(powerUp);
	}

    /// <summary>
    /// Each getter answers for whichever kind was picked last, e.g. after PowerUpUpgradeButton(x),
    /// GetAmount returns the cost of x's next upgrade rather than a single-use price.
    /// </summary>
    public string GetName ()
    {
        if (type == PowerUpTypeSelected.SingleUse)
        {
            return powerUpSingleUseModel.GetPowerUpSingleUseName(powerUpSingleUseSelected);
        }
        else if (type == PowerUpTypeSelected.Upgrade)
        {
            return powerUpUpgradeModel.GetPowerUpName(powerUpSelected);
        }
        return null;
    }

    public string GetDescription ()
    {
        if (type == PowerUpTypeSelected.SingleUse)
        {
            return powerUpSingleUseModel.GetPowerUpSingleUseDescription(powerUpSingleUseSelected);
        }
        else if (type == PowerUpTypeSelected.Upgrade)
        {
            return powerUpUpgradeModel.GetPowerUpDescription(powerUpSelected);
        }
        return null;
    }

    public int GetAmount ()
    {
        if (type == PowerUpTypeSelected.SingleUse)
        {
            return powerUpSingleUseModel.GetSingleUseCost(powerUpSingleUseSelected);
        }
        else if (type == PowerUpTypeSelected.Upgrade)
        {
            return powerUpUpgradeModel.GetCostOfNextUpgrade(powerUpSelected);
        }
        return 0;
    }

    public void BuyPowerUp ()
    {
		if (type == PowerUpTypeSelected.SingleUse)
		{
            PurchaseSingleUse(powerUpSingleUseSelected);
		}
		else if (type == PowerUpTypeSelected.Upgrade)
		{
            BuyPowerUpUpgrade(powerUpSelected);
		}
    }

    public InternalPaymentType GetSingleUseCurrency (PowerUpSingleUse singleUse)
    {
        return powerUpSingleUseModel.GetSingleUseCurrency(singleUse);
    }

    /// <summary>
    /// Maps the three single-use items that carry a new-content flag to their menu button entries;
    /// any other item reports false.
    /// </summary>
    public bool GetNewContent (PowerUpSingleUse powerUpSingleUse)
    {
        MenuScreenButtonTypes type;
        if (powerUpSingleUse == PowerUpSingleUse.ClearArea)
        {
            type = MenuScreenButtonTypes.ClearAreaPowerUpV150;
            return menuScreenModel.GetMenuButtonNewContent(type);
        }
        else if (powerUpSingleUse == PowerUpSingleUse.SlowDown)
        {
            type = MenuScreenButtonTypes.SlowDownPowerUpV150;
            return menuScreenModel.GetMenuButtonNewContent(type);
        }
        else if (powerUpSingleUse == PowerUpSingleUse.UltraAreaSkip)
        {
            type = MenuScreenButtonTypes.UltraAreaSkipV162;
            return menuScreenModel.GetMenuButtonNewContent(type);
        }
        return false;
    }
    #region Private

    /// <summary>
    /// Upgrades are always charged in soft currency at the next level's cost, with the power-up
    /// carried in data and POWER_UP_UPGRADE_PURCHASED as the callback message.
    /// </summary>
    private void BuyPowerUpUpgrade(PowerUp powerUp)
    {
        InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
        paymentDetails.paymentType = InternalPaymentType.SoftCurrency;
        paymentDetails.paymentAmount = powerUpUpgradeModel.GetCostOfNextUpgrade(powerUp);
        paymentDetails.callbackMessage = "POWER_UP_UPGRADE_PURCHASED";
        paymentDetails.showSuccessfulAlert = true;
        paymentDetails.data = powerUp;
        
        Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT",
                paymentDetails);
    }
    
    /// <summary>
    /// Unlike upgrades, single-use items take both currency and price from the model, so each item
    /// can be sold in a different currency.
    /// </summary>
    private void PurchaseSingleUse(PowerUpSingleUse powerUpSingleUse)
    {
        InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
        paymentDetails.paymentType = powerUpSingleUseModel.GetSingleUseCurrency(powerUpSingleUse);
        paymentDetails.paymentAmount = powerUpSingleUseModel.GetSingleUseCost(powerUpSingleUse);
        paymentDetails.callbackMessage = "POWER_UP_SINGLE_USE_PURCHASED";
        paymentDetails.showSuccessfulAlert = true;
        paymentDetails.data = powerUpSingleUse;
        
        Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT",
                                                                          paymentDetails);
    }

	private void PowerUpSingleUseAmountUpdate()
	{
		UpdateProperty(singleUseAmountPropertyChanged);
	}

	/// <summary>
	/// The updated power-up is not inspected; the one key signals a level change for whatever the
	/// view shows.
	/// </summary>
	private void PowerUpUpgradeUpdate(PowerUp powerUp)
	{
         UpdateProperty(powerUpUpgradeLevelPropertyChanged);
	}
    #endregion
}
