/*
 * Supplies the cannon boss's projectile. It takes a CannonBossProjectile object from the injected
 * pool and copies its speed, hits needed and target distance from CannonBossModel. It then runs
 * the base launch sequence with the default start and end positions.
 */
using Holoville.HOTween;
using UnityEngine;
using IoC;

public class CannonBossProjectileFactory : AbstractCannonProjectileFactory
{
    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    [Inject]
    public CannonBossModel cannonBossModel { protected get; set; }

    #region IActorFactory implementation

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        var objectName = "CannonBossProjectile";
        var factoryObject = objectPoolModel.GetObjectForType(objectName, false);

        var enemyProjectile = factoryObject.GetComponent<CannonBossProjectile>();
        enemyProjectile.projectileSpeed = cannonBossModel.ProjectileSpeed();
        enemyProjectile.hitsNeeded = cannonBossModel.HitsNeeded();
        enemyProjectile.projectileTargetDistance = cannonBossModel.CannonBossProjectileTargetDistance();

        // No delay is passed, so the base sequence uses 0 and fires as soon as the 0.2 second
        // slide completes.
        SetUpProjectile(enemyProjectile,factoryObject,objectName,enemyProjectileType,enemyPosition);
        return factoryObject;
    }

    #endregion
}
