/// <summary>
/// What ended a run: Projectile, Bomb or ShieldBomb, with Projectile as the default.
/// </summary>
public enum GameOverReason
{
	Projectile,
	Bomb,
	ShieldBomb
}
