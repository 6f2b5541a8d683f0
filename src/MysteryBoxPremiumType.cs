/// <summary>
/// Premium mystery box prizes: two power-ups, four coin bundles and a ruby.
/// </summary>
public enum MysteryBoxPremiumType
{
	ScoreBonusPowerUp,
	AreaSkipPowerUp,
	Coins2000,
	Coins3000,
	Coins4000,
	Coins5000,
	Ruby
}
