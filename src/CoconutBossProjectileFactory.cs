/*
 * Supplies coconut boss projectiles. It takes a CoconutBossProjectile object from the pool, stores
 * the requested type on it and takes its speed from CannonBossModel. It then runs the base launch
 * sequence with default positions and no delay.
 */
using UnityEngine;
using IoC;

public class CoconutBossProjectileFactory : AbstractCannonProjectileFactory
{
    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    [Inject]
    public CannonBossModel cannonBossModel { protected get; set; }

    #region IActorFactory implementation

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        var objectName = "CoconutBossProjectile";
        var factoryObject = objectPoolModel.GetObjectForType(objectName, false);

        var enemyProjectile = factoryObject.GetComponent<CoconutBossProjectile>();
        // The dispatcher sends the left, middle and right coconut boss types here, and this copy
        // is what distinguishes them on the projectile.
        enemyProjectile.enemyProjectileType = enemyProjectileType;
        enemyProjectile.projectileSpeed = cannonBossModel.ProjectileSpeed();

        SetUpProjectile(enemyProjectile, factoryObject, objectName, enemyProjectileType, enemyPosition);
        return factoryObject;
    }
    #endregion
}
