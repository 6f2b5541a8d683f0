/*
 * Supplies the kraken boss's cannon projectile. It reuses the CannonBossProjectile pool entry and
 * component, but takes speed, hits needed and target distance from KrakenBossModel. It then runs
 * the base launch sequence with default positions and no delay.
 */
using UnityEngine;
using IoC;

public class KrakenBossCannonProjectileFactory : AbstractCannonProjectileFactory
{
    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    [Inject]
    public KrakenBossModel krakenBossModel { protected get; set; }

    #region IActorFactory implementation

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        // Kraken cannon shots share this pool name with the cannon boss factory, so both draw from
        // the same set of objects.
        var objectName = "CannonBossProjectile";
        var factoryObject = objectPoolModel.GetObjectForType(objectName, false);

        var enemyProjectile = factoryObject.GetComponent<CannonBossProjectile>();
        enemyProjectile.projectileSpeed = krakenBossModel.ProjectileSpeed();
        enemyProjectile.hitsNeeded = krakenBossModel.HitsNeeded();
        enemyProjectile.projectileTargetDistance = krakenBossModel.KrakenBossProjectileTargetDistance();

        SetUpProjectile(enemyProjectile, factoryObject, objectName, enemyProjectileType, enemyPosition);
        return factoryObject;
    }

    #endregion
}
