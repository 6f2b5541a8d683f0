/// <summary>
/// A coconut from one of the boss's cannons; its type tells the cannon's lane.
/// </summary>
public class CoconutBossProjectile : EnemyProjectileBase
{
	public EnemyProjectileType enemyProjectileType { get; set; }

	public int projectileSpeed { private get; set; }

	public override void Init()
	{
		base.Init();
		speed = projectileSpeed;
	}
}
