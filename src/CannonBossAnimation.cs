/// <summary>
/// The six animation states of the cannon boss, from idle and hit reactions to intro and outro.
/// </summary>
public enum CannonBossAnimation
{
	BossIdle,
	BossHit,
	BossAngry,
	BossReflect,
	BossIntro,
	BossOutro
	
}
