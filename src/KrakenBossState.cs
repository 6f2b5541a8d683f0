/// <summary>
/// Kraken boss progress in the same seven steps as CannonBossState, from FirstPhase at 0 to
/// Complete at 6.
/// </summary>
public enum KrakenBossState
{
	FirstPhase,
	FirstAttackBoss,
	SecondPhase,
	SecondAttackBoss,
	ThirdPhase,
	ThirdAttackBoss,
	Complete
}
