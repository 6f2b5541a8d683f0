/*
 * Opening phase that reshuffles the model's projectile cannon on entry and advances the boss after
 * a single projectile hit.
 */
using UnityEngine;

namespace CannonBoss
{
	public class CannonBossStateOne : AbstractCannonBossState, ICannonBossState
	{
		public CannonBossStateOne()
		{
		}

		public override void Init(GameObject gameObject, CannonBossModel cannonBossModel)
		{
			base.Init(gameObject, cannonBossModel);
			cannonBossModel.ReshuffleBossProjectileCannon();
		}

		public override void CannonBossProjectileHit()
		{
			BossStateComplete();
		}
	}
}
