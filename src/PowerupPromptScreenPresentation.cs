using IoC;

/// <summary>
/// The offer of area skip, score bonus and cutlass before a run: the game waits while it shows,
/// a boost the player owns is used as the run starts, and one the player lacks opens the in-game
/// shop for it. The counts follow every change while the screen is open.
/// </summary>
public class PowerupPromptScreenPresentation : AbstractPresentation, IInitialize
{
	public readonly string valueChanged = "valueChanged";

	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

	[Inject]
	public CoinsModel coinsModel { private get; set; }

	public void OnInject()
	{
		Messenger.AddListener(UIMessages.POWER_UP_PROMPT_SCREEN, DisplayScreen);
		Messenger.AddListener("POWER_UP_SINGLE_USE_UPDATED", ValueChanged);
		Messenger.AddListener<int>("COINS_UPDATE", CoinsUpdate);
	}

	protected override void SetScreen()
	{
		analyticsScreen = "POWER_UP_PROMPT_SCREEN";
		screen = screenModel.powerUpPromptScreen;
	}

	protected override void DisplayScreen()
	{
		Messenger.Broadcast("PAUSE_GAME");
		base.DisplayScreen();
	}

	private void ValueChanged()
	{
		UpdateProperty(valueChanged);
	}

	private void CoinsUpdate(int coins)
	{
		ValueChanged();
	}

	public string GetTitleText()
	{
		return Localization.instance.Get("powerUpPromptTitle");
	}

	public int GetPlayerCoins()
	{
		return coinsModel.playerCoins;
	}

	public int GetAreaSkipAmount()
	{
		return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.AreaSkip);
	}

	public int GetBonusAmount()
	{
		return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus);
	}

	public int GetCutlassAmount()
	{
		return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas);
	}

	/*
	 * Button Interaction
	 */

	public void SkipAreaButton()
	{
		UseOrBuy(PowerUpSingleUse.AreaSkip, "POWER_UP_SINGLE_USE_AREA_SKIP");
	}

	public void BonusButton()
	{
		UseOrBuy(PowerUpSingleUse.ScoreBonus, "POWER_UP_SINGLE_USE_SCORE_BONUS");
	}

	public void CutlassButton()
	{
		UseOrBuy(PowerUpSingleUse.Cutlas, "POWER_UP_SINGLE_USE_CUTLASS");
	}

	/// <summary>
	/// Closes the offer and starts the run with the countdown, as the in-game screens resume it.
	/// </summary>
	public void StartGame()
	{
		HideScreen();
		Messenger.Broadcast("START_COUNTDOWN");
	}

	private void UseOrBuy(PowerUpSingleUse powerUp, string useMessage)
	{
		if (powerUpSingleUseModel.GetSingleUseAmount(powerUp) > 0)
		{
			Messenger.Broadcast(useMessage);
			StartGame();
		}
		else
		{
			HideScreen();
			Messenger.Broadcast<PowerUpSingleUse>("BUY_POWER_UP_SCREEN", powerUp);
		}
	}
}
