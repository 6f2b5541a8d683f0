/// <summary>
/// Names what an in-game currency purchase is for; None is 0, so an unset value reads as None.
/// </summary>
public enum BuyCurrencyInGame
{
	None,
	Continue,
	Cutlass,
	SingleUsePowerUp,
	UpgradePowerUp
}
