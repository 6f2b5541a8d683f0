/*
 * Cannon state for the attack phases, in which the cannon does nothing: Init, miss and fire are
 * all empty.
 */
using UnityEngine;

namespace KrakenBoss
{
	public class KrakenCannonStateAttackBoss : IKrakenCannonState
	{
		public KrakenCannonStateAttackBoss()
		{
		}

		public void Init(GameObject cannon, KrakenBossModel krakenBossModel, EnemyProjectileType type)
		{
		}

		public void KrakenBossProjectileMiss()
		{
		}

		public void FireProjectile()
		{
		}
	}
}
