/*
 * Declares state contracts for a cannon boss and its cannons; each state is set up once through
 * Init with its object and the shared model, then receives hit and miss events.
 */
using UnityEngine;

namespace CannonBoss
{
	public interface ICannonBossState
	{
		void Init(GameObject gameObject, CannonBossModel cannonBossModel);
		void CannonBossProjectileHit();
		void PlayerHitCannonBossProjectile();
		void CannonBossProjectileMiss();
		void ActorHit();
	}

	public interface ICannonState
	{
		void Init(GameObject cannon, Vector3 position, CannonBossModel cannonBossModel, EnemyProjectileType type);
		void CannonBossProjectileMiss();
		void ProjectileHit();
	}
}
