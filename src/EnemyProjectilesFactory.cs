/*
 * Single entry point for enemy projectiles. It switches on the type and forwards the call to one
 * of nine injected factories, returning the GameObject that factory produced. The three coconut
 * boss lanes share CoconutBossProjectileFactory, and the three kraken lanes share
 * KrakenBossCoconutProjectileFactory. Any type without a case returns null, so callers must handle
 * null.
 */
using UnityEngine;

public class EnemyProjectilesFactory : IEnemyProjectilesFactory
{
    [IoC.Inject]
    public EnemyCurvingRockFactory enemyCurvingRockFactory { private get; set; }
    [IoC.Inject]
    public EnemyCoconutProjectileFactory enemyCoconutProjectileFactory { private get; set; }
    [IoC.Inject]
    public EnemyCurvingProjectileFactory enemyCurvingProjectileFactory { private get; set; }
    [IoC.Inject]
    public CannonBossProjectileFactory cannonBossProjectileFactory { private get; set; }
    [IoC.Inject]
    public CoconutBossProjectileFactory coconutBossProjectileFactory { private get; set; }
    [IoC.Inject]
    public KrakenBossCannonProjectileFactory krakenBossCannonProjectileFactory { private get; set; }
    [IoC.Inject]
    public KrakenBossCoconutProjectileFactory krakenBossCoconutProjectileFactory { private get; set; }
    [IoC.Inject]
    public EnemyReboundProjectileFactory enemyReboundProjectileFactory { private get; set; }
    [IoC.Inject]
    public EnemyTwistingProjectileFactory enemyTwistingProjectileFactory { private get; set; }

    /// <summary>
    /// Example: CoconutBossMiddle falls through to the coconut boss factory, which stores
    /// CoconutBossMiddle on the projectile it returns.
    /// </summary>
    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        switch (enemyProjectileType)
        {
            case EnemyProjectileType.CurvingRock:
                return enemyCurvingRockFactory.Create(enemyProjectileType, enemyPosition);
            case EnemyProjectileType.Coconut:
                return enemyCoconutProjectileFactory.Create(enemyProjectileType, enemyPosition);
            case EnemyProjectileType.Banana:
                return enemyCurvingProjectileFactory.Create(enemyProjectileType, enemyPosition);
            case EnemyProjectileType.CannonBoss:
                return cannonBossProjectileFactory.Create(enemyProjectileType, enemyPosition);
            case EnemyProjectileType.CoconutBossLeft:
            case EnemyProjectileType.CoconutBossMiddle:
            case EnemyProjectileType.CoconutBossRight:
                return coconutBossProjectileFactory.Create(enemyProjectileType, enemyPosition);
            case EnemyProjectileType.KrakenBoss:
                return krakenBossCannonProjectileFactory.Create(enemyProjectileType, enemyPosition);
            case EnemyProjectileType.KrakenBossLeft:
            case EnemyProjectileType.KrakenBossMiddle:
            case EnemyProjectileType.KrakenBossRight:
                return krakenBossCoconutProjectileFactory.Create(enemyProjectileType, enemyPosition);
            case EnemyProjectileType.Rebound:
                return enemyReboundProjectileFactory.Create(enemyProjectileType, enemyPosition);
            case EnemyProjectileType.Pineapple:
                return enemyTwistingProjectileFactory.Create(enemyProjectileType, enemyPosition);
        }
        // Reached only for types without a case. Nothing is taken from any pool in that case.
        return null;
    }
}
