/*
 * Creates an enemy projectile GameObject of a given type at an enemy's position.
 */
using UnityEngine;

public interface IEnemyProjectilesFactory
{
	GameObject Create (EnemyProjectileType enemyProjectileType, Vector3 enemyPosition);
}
