/*
 * Drives one kraken cannon in the first phase, firing only when a fire event for its type arrives.
 * The first call fires the cannon's own type, and the second fires the type the model picks for
 * the first phase. Later calls fire the own type again, and a miss resets the count.
 */
using UnityEngine;

namespace KrakenBoss
{
	public class KrakenCannonStateOne : IKrakenCannonState
	{
		const int ROUNDS = 2;

		GameObject cannon;
		KrakenBossModel krakenBossModel;
		int count;
		EnemyProjectileType type;

		public KrakenCannonStateOne()
		{
		}

		public void Init(GameObject cannon, KrakenBossModel krakenBossModel, EnemyProjectileType type)
		{
			this.count = 0;
			this.cannon = cannon;
			this.krakenBossModel = krakenBossModel;
			this.type = type;
		}

		public void FireProjectile()
		{
			count++;

			Vector3 position = cannon.transform.position;
			bool shoot = true;

			if (count == ROUNDS)
			{
				EnemyProjectileType projectileType = krakenBossModel.GetProjectileType(type, KrakenBossState.FirstPhase);
				Messenger.Broadcast("ADD_ENEMY_PROJECTILE", projectileType, position);
				shoot = false;
			}

			if (krakenBossModel.state == KrakenBossState.FirstPhase && shoot)
			{
				Messenger.Broadcast("ADD_ENEMY_PROJECTILE", type, position);
			}
		}

		public void KrakenBossProjectileMiss()
		{
			count = 0;
		}
	}
}
