/*
 * Drives one kraken cannon in the third phase, firing only when a fire event for its type arrives.
 * Calls 1 to 3 fire the cannon's own type, and the fourth fires the type the model picks for the
 * third phase. Later calls fire the own type again, and a miss resets the count.
 */
using UnityEngine;

namespace KrakenBoss
{
	public class KrakenCannonStateThree : IKrakenCannonState
	{
		const int ROUNDS = 4;

		GameObject cannon;
		KrakenBossModel krakenBossModel;
		int count;
		EnemyProjectileType type;

		public KrakenCannonStateThree()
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
				EnemyProjectileType projectileType = krakenBossModel.GetProjectileType(type, KrakenBossState.ThirdPhase);
				Messenger.Broadcast("ADD_ENEMY_PROJECTILE", projectileType, position);
				shoot = false;
			}

			if (krakenBossModel.state == KrakenBossState.ThirdPhase && shoot)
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
