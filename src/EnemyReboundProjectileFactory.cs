/*
 * Creates a pooled WaterMelon rebound projectile and injects the difficulty model. It then runs
 * the base launch sequence with no delay. Both position methods are overridden, so the projectile
 * starts 0.5747955 above the enemy and slides 0.235378 along negative z.
 */
using IoC;
using UnityEngine;

public class EnemyReboundProjectileFactory : AbstractCannonProjectileFactory
{
    [Inject]
    public DifficultyModel difficultyModel { private get; set; }
    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        var objectName = "WaterMelon";
        var factoryObject = objectPoolModel.GetObjectForType(objectName, false);

        var enemyProjectile = factoryObject.GetComponent<EnemyReboundProjectile>();
        enemyProjectile.difficultyModel = difficultyModel;

        SetUpProjectile(enemyProjectile, factoryObject, objectName, enemyProjectileType, enemyPosition);
        return factoryObject;
    }

    /// <summary>
    /// Example: an enemy at (2, 0, 10) gives the start point (2, 0.5747955, 10).
    /// </summary>
    protected override Vector3 StartPositionProjectile(Vector3 position)
    {
        var localPosition = position;
        var y = localPosition.y + 0.5747955f;
        var z = localPosition.z;
        return new Vector3(localPosition.x, y, z);
    }

    /// <summary>
    /// Example: an enemy at (2, 0, 10) gives the end point (2, 0.5747955, 9.764622).
    /// </summary>
    protected override Vector3 EndPositionProjectile(Vector3 position)
    {
        var localPosition = position;
        var y = localPosition.y + 0.5747955f;
        var z = localPosition.z - 0.235378f;
        return new Vector3(localPosition.x, y, z);
    }
}
