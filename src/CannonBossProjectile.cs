/// <summary>
/// The boss's shot: the player has to hit it hitsNeeded times to send it back at the boss; one that
/// reaches the player is a miss.
/// </summary>
public class CannonBossProjectile : EnemyProjectileBase
{
	private int hits;

	public int hitsNeeded { private get; set; }

	public int projectileSpeed { private get; set; }

	public int projectileTargetDistance { private get; set; }

	public override void Init()
	{
		hits = 0;
		base.Init();
		speed = projectileSpeed;
	}

	public override void EnemyProjectileDestroyed(bool clearAll = false)
	{
		if (!clearAll && !destroyed)
		{
			hits++;
			Messenger.Broadcast("BOSS_PLAYER_HIT_PROJECTILE");
			if (!CanBeDestroyed())
			{
				return;
			}
			Messenger.Broadcast("BOSS_PROJECTILE_HIT");
		}
		base.EnemyProjectileDestroyed(clearAll);
	}

	public override bool CanBeDestroyed()
	{
		return hits >= hitsNeeded;
	}

	protected override void HitPlayer()
	{
		Messenger.Broadcast("BOSS_PROJECTILE_MISS");
		base.HitPlayer();
	}
}
