/// <summary>
/// The kraken boss's six animation states, matching the cannon boss list name for name.
/// </summary>
public enum KrakenBossAnimation
{
	BossIdle,
	BossHit,
	BossAngry,
	BossReflect,
	BossIntro,
	BossOutro
	
}
