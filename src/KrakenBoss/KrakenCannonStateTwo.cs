/*
 * Drives one kraken cannon in the second phase, firing only when a fire event for its type
 * arrives. Calls 1 and 2 fire the cannon's own type, and the third fires the type the model picks
 * for the second phase. Later calls fire the own type again, and a miss resets the count.
 */
using UnityEngine;

namespace KrakenBoss
{
	public class KrakenCannonStateTwo : IKrakenCannonState
	{
		const int ROUNDS = 3;

		GameObject cannon;
		KrakenBossModel krakenBossModel;
		int count;
		EnemyProjectileType type;

		public KrakenCannonStateTwo()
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
				EnemyProjectileType projectileType = krakenBossModel.GetProjectileType(type, KrakenBossState.SecondPhase);
				Messenger.Broadcast("ADD_ENEMY_PROJECTILE", projectileType, position);
				shoot = false;
			}
			
			if (krakenBossModel.state == KrakenBossState.SecondPhase && shoot)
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
