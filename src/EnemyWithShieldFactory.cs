/*
 * Two factories for shielded enemies. Each takes a pooled object, parents and positions it from
 * actorData, injects the power-up model and sets a zero coin offset. Each sets a state change
 * speed chosen by difficulty, runs Init, and calls Enable only when areasComplete is 0. The
 * projectile variant also injects the tile grid model, turns on coin drop and takes its projectile
 * type from actorData.
 */
using IoC;
using UnityEngine;

public class EnemyWithShieldFactory : IActorFactory
{
    #region models

    [Inject]
    public AreaModel areaModel { private get; set; }
    [Inject]
    public PowerUpModel powerUpModel { private get; set; }
    [Inject]
    public DifficultyModel difficultyModel { private get; set; }

    #endregion

    #region IActorFactory implementation

    public IActor Create(ActorData actorData)
    {
        // The pool name is repeated as objectPoolName below, so both must change together.
        var factoryObject = ObjectPoolModel.instance.GetObjectForType("EnemyStaticShield", false);
        factoryObject.transform.parent = actorData.parent;
        factoryObject.transform.localPosition = actorData.position;
        var enemyWithShield = factoryObject.GetComponent<EnemyWithShield>();
        enemyWithShield.actorType = actorData.actorType;
        enemyWithShield.powerUpModel = powerUpModel;
        enemyWithShield.coinOffset = Vector3.zero;
        enemyWithShield.changeStateSpeed = ChangeStateSpeed();
        enemyWithShield.objectPoolName = "EnemyStaticShield";
        enemyWithShield.Init();
        // Enable is called here only when areasComplete is 0. In every other case this factory
        // leaves the enemy as Init left it.
        if(areaModel.areasComplete == 0)
        {
            enemyWithShield.Enable();
        }
        return enemyWithShield;
    }

    /// <summary>
    /// Difficulty 1 to 10 maps to 2.0 down to 1.1 in steps of 0.1. Any other value, including 0,
    /// negative values and values above 10, gives 1.0. Example: difficulty 4 gives 1.7.
    /// </summary>
    private float ChangeStateSpeed()
    {
        switch (difficultyModel.difficulty)
        {
            case 1:
                return 2.0f;
            case 2:
                return 1.9f;
            case 3:
                return 1.8f;
            case 4:
                return 1.7f;
            case 5:
                return 1.6f;
            case 6:
                return 1.5f;
            case 7:
                return 1.4f;
            case 8:
                return 1.3f;
            case 9:
                return 1.2f;
            case 10:
                return 1.1f;
            default:
                return 1.0f;
        }
    }

    #endregion
}

/// <summary>
/// Same construction as EnemyWithShieldFactory, but builds an EnemyShieldProjectile and adds the
/// projectile type, the tile grid model and coin drop.
/// </summary>
public class EnemyWithShieldProjectileFactory : IActorFactory
{
    #region models

    [Inject]
    public AreaModel areaModel { private get; set; }
    [Inject]
    public PowerUpModel powerUpModel { private get; set; }
    [Inject]
    public TileGridModel tileGridModel { private get; set; }
    [Inject]
    public DifficultyModel difficultyModel { private get; set; }

    #endregion

    #region IActorFactory implementation

    public IActor Create(ActorData actorData)
    {
        var factoryObject = ObjectPoolModel.instance.GetObjectForType("EnemyShieldProjectile", false);
        factoryObject.transform.parent = actorData.parent;
        factoryObject.transform.localPosition = actorData.position;
        var enemyWithShield = factoryObject.GetComponent<EnemyWithShieldProjectile>();
        enemyWithShield.actorType = actorData.actorType;
        enemyWithShield.powerUpModel = powerUpModel;
        enemyWithShield.tileGridModel = tileGridModel;
        enemyWithShield.dropCoin = true;
        enemyWithShield.coinOffset = Vector3.zero;
        // The projectile type comes from actorData rather than being fixed, so each spawn can
        // carry a different one.
        enemyWithShield.enemyProjectileType = actorData.projectile;
        enemyWithShield.changeStateSpeed = ChangeStateSpeed();
        enemyWithShield.objectPoolName = "EnemyShieldProjectile";
        enemyWithShield.Init();
        // As with the static shield, Enable is called only when areasComplete is 0.
        if (areaModel.areasComplete == 0)
        {
            enemyWithShield.Enable();
        }
        return enemyWithShield;
    }

    /// <summary>
    /// A separate copy of the same difficulty table; editing one copy does not change the other.
    /// Example: difficulty 9 gives 1.2, and difficulty 11 falls to the default 1.0.
    /// </summary>
    private float ChangeStateSpeed()
    {
        switch (difficultyModel.difficulty)
        {
            case 1:
                return 2.0f;
            case 2:
                return 1.9f;
            case 3:
                return 1.8f;
            case 4:
                return 1.7f;
            case 5:
                return 1.6f;
            case 6:
                return 1.5f;
            case 7:
                return 1.4f;
            case 8:
                return 1.3f;
            case 9:
                return 1.2f;
            case 10:
                return 1.1f;
            default:
                return 1.0f;
        }
    }

    #endregion
}
