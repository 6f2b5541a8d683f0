/*
 * Supplies the kraken boss's lane projectiles. It reuses the CoconutBossProjectile pool entry and
 * component, stores the requested left, middle or right type on it and takes its speed from
 * KrakenBossModel. It then runs the base launch sequence.
 */
using UnityEngine;
using IoC;

public class KrakenBossCoconutProjectileFactory : AbstractCannonProjectileFactory
{
    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    [Inject]
    public KrakenBossModel krakenBossModel { protected get; set; }

    #region IActorFactory implementation

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        var objectName = "CoconutBossProjectile";
        var factoryObject = objectPoolModel.GetObjectForType(objectName, false);

        var enemyProjectile = factoryObject.GetComponent<CoconutBossProjectile>();
        // The three kraken lane types all arrive here, and only this field tells them apart on the
        // projectile.
        enemyProjectile.enemyProjectileType = enemyProjectileType;
        enemyProjectile.projectileSpeed = krakenBossModel.ProjectileSpeed();

        SetUpProjectile(enemyProjectile, factoryObject, objectName, enemyProjectileType, enemyPosition);
        return factoryObject;
    }

    #endregion
}
