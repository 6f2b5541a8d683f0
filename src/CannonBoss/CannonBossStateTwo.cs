/*
 * Second phase, which needs two projectile hits with no miss between them before advancing. Init
 * plays its audio and resets the count, and any miss sets the streak back to zero.
 */
using UnityEngine;

namespace CannonBoss
{
	public class CannonBossStateTwo : AbstractCannonBossState, ICannonBossState
	{
		const int HIT_AMOUNT = 2;

		int hit;

		public CannonBossStateTwo()
		{
		}

		public override void Init(GameObject gameObject, CannonBossModel cannonBossModel)
		{
			hit = 0;
			Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossLife1);
			base.Init(gameObject, cannonBossModel);
		}

		public override void CannonBossProjectileHit()
		{
			hit++;

			if (hit >= HIT_AMOUNT)
				BossStateComplete();
		}

		public override void CannonBossProjectileMiss()
		{
			hit = 0;
		}
	}
}
