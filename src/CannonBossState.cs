/// <summary>
/// Cannon boss progress as three phases, each followed by an attack step, then Complete; values
/// rise in declaration order, so FirstPhase is 0 and Complete is 6.
/// </summary>
public enum CannonBossState
{
	FirstPhase,
	FirstAttackBoss,
	SecondPhase,
	SecondAttackBoss,
	ThirdPhase,
	ThirdAttackBoss,
	Complete
}
