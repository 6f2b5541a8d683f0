/*
 * Drives one cannon during the second phase, firing on a three-second timer. Ticks 1 and 2 fire
 * the cannon's own type and schedule the next tick. Tick 3 fires the type the model picks for the
 * second phase and stops. A miss resets the count and restarts the timer.
 */
using System.Collections;
using UnityEngine;

namespace CannonBoss
{
	public class CannonStateTwo : ICannonState
	{
		const int ROUNDS = 3;

		CannonBossModel cannonBossModel;
		int count;
		Vector3 position;
		EnemyProjectileType type;

		public CannonStateTwo()
		{
		}

		public void Init(GameObject cannon, Vector3 position, CannonBossModel cannonBossModel, EnemyProjectileType type)
		{
			this.count = 0;
			this.cannonBossModel = cannonBossModel;
			this.position = position;
			this.type = type;
			Coroutiner.StartCoroutine(FireProjectile());
		}

		IEnumerator FireProjectile()
		{
			yield return new WaitForSeconds(3f);
			count++;
			if (count <= ROUNDS)
			{
				bool shoot = true;

				if (count == ROUNDS)
				{
					EnemyProjectileType projectileType = cannonBossModel.GetProjectileType(type, CannonBossState.SecondPhase);
					Messenger.Broadcast("ADD_ENEMY_PROJECTILE", projectileType, position);
					shoot = false;
				}

				// Once the model has left the second phase, no normal projectile is fired and no
				// further tick is scheduled.
				if (cannonBossModel.state == CannonBossState.SecondPhase && shoot)
				{
					Messenger.Broadcast("ADD_ENEMY_PROJECTILE", type, position);

					if (count < ROUNDS)
						Coroutiner.StartCoroutine(FireProjectile());
				}
			}
		}

		public void CannonBossProjectileMiss()
		{
			count = 0;
			Coroutiner.StartCoroutine(FireProjectile());
		}

		public void ProjectileHit()
		{
		}
	}
}
