/*
 * Creates a thrown player projectile from its target and projectile type.
 */
using UnityEngine;

public interface IPlayerProjectileFactory  {
	void Create (PlayerProjectileThrown playerProjectile);
}
