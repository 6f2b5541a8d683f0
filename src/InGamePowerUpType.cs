/// <summary>
/// In-game power-up kinds, including a catch-all Any and the challenge entries; None is 0 and so
/// the default.
/// </summary>
public enum InGamePowerUpType
{
	None,
	Cutlass,
	MysteryBox,
	Ruby,
	CoinMagnet,
	Mulitplier,
	DestroyBombAndShield,
	EnemiesDieOnOneHit,
	CoinAreas,
	PlayerProjectileBomb,
	Any,
	DailyChallenge,
	WeeklyChallenge,
	SlowDown
	
}
