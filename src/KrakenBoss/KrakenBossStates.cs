/*
 * Declares state contracts for a kraken boss and its cannons; unlike the cannon boss, a cannon's
 * Init takes no position and the state exposes FireProjectile instead of ProjectileHit.
 */
using UnityEngine;

namespace KrakenBoss
{
	public interface IKrakenBossState
	{
		void Init(GameObject gameObject, KrakenBossModel krakenBossModel);
		void KrakenBossProjectileHit();
		void PlayerHitKrakenBossProjectile();
		void KrakenBossProjectileMiss();
		void ActorHit();
	}

	public interface IKrakenCannonState
	{
		void Init(GameObject cannon, KrakenBossModel krakenBossModel, EnemyProjectileType type);
		void FireProjectile();
		void KrakenBossProjectileMiss();
	}
}
