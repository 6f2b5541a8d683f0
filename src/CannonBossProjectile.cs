using IoC;

/// <summary>
/// The boss's shot. A touch sends it back to the cannon it came from, where it hits the boss; the
/// boss returns it at the player until it has been sent back hitsNeeded times. One that reaches the
/// player is a miss.
/// </summary>
public class CannonBossProjectile : EnemyProjectileBase
{
	private int hits;

	private bool returning;

	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	public int hitsNeeded { private get; set; }

	public int projectileSpeed { private get; set; }

	public int projectileTargetDistance { private get; set; }

	/// <summary>
	/// Each throw starts as the pool hands the shot out for its slide out of the cannon, so a touch
	/// during the slide sends it back as a later touch does.
	/// </summary>
	public void OnEnable()
	{
		MonoInjection.Inject(this);
		hits = 0;
		returning = false;
	}

	/// <summary>
	/// Called after the slide; a shot already sent back flies on.
	/// </summary>
	public override void Init()
	{
		if (!returning)
		{
			base.Init();
		}
		speed = projectileSpeed;
	}

	/// <summary>
	/// A touch counts a hit and sends it back; a touch on its way back does nothing. Clearing the
	/// area destroys it at once.
	/// </summary>
	public override void EnemyProjectileDestroyed(bool clearAll = false)
	{
		if (clearAll)
		{
			base.EnemyProjectileDestroyed(true);
		}
		else if (!returning && !destroyed)
		{
			hits++;
			returning = true;
			Messenger.Broadcast("BOSS_PLAYER_HIT_PROJECTILE");
			if (!CanBeDestroyed())
			{
				Messenger.Broadcast("DISPLAY_WAIT_BANNER");
			}
			FlyTo(startPosition);
		}
	}

	public override bool CanBeDestroyed()
	{
		return hits >= hitsNeeded;
	}

	/// <summary>
	/// Reaching the player is a miss. Back at its cannon it hits the boss: the last hit dazes him,
	/// the others he returns at the player.
	/// </summary>
	protected override void HitPlayer()
	{
		if (!returning)
		{
			Messenger.Broadcast("BOSS_PROJECTILE_MISS");
			base.HitPlayer();
			return;
		}
		Messenger.Broadcast("BOSS_PROJECTILE_HIT");
		if (CanBeDestroyed())
		{
			PlayBossAnimation(CannonBossAnimation.BossHit);
			base.EnemyProjectileDestroyed(true);
			return;
		}
		returning = false;
		PlayBossAnimation(CannonBossAnimation.BossReflect);
		Messenger.Broadcast("DISPLAY_TAP_BANNER");
		FlyTo(playerModel.position);
	}

	/// <summary>
	/// The kraken fires the same shot; its animations are in the same order.
	/// </summary>
	private void PlayBossAnimation(CannonBossAnimation animation)
	{
		if (generateAreaModel.IsKrakenBossArea())
		{
			Messenger.Broadcast("PLAY_KRAKEN_ANIMATION", (KrakenBossAnimation)animation);
		}
		else
		{
			Messenger.Broadcast("PLAY_CANNON_ANIMATION", animation);
		}
	}
}
