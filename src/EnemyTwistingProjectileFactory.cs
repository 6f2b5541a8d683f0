/*
 * Creates a pooled Pineapple projectile with the difficulty model. It runs the base launch
 * sequence with a one second delay and the same raised start and end offsets as the rebound
 * factory. The rotation flags are changed to spin on Z only after setup.
 */
using Holoville.HOTween;
using IoC;
using UnityEngine;

public class EnemyTwistingProjectileFactory : AbstractCannonProjectileFactory
{
    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }
    [Inject]
    public PlayerModel playerModel { private get; set; }
    [Inject]
    public DifficultyModel difficultyModel { private get; set; }

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        var objectName = "Pineapple";
        var factoryObject = objectPoolModel.GetObjectForType(objectName, false);
        // SetUpProjectile later sets localPosition to the raised start point, and that later
        // assignment decides where the pineapple sits.
        factoryObject.transform.position = enemyPosition;

        var enemyProjectile = factoryObject.GetComponent<EnemyTwistingProjectile>();
        enemyProjectile.difficultyModel = difficultyModel;
        const float delay = 1.0f;

        // With the one second delay, Init runs about 1.2 seconds after this call, counting the 0.2
        // second slide, unless the projectile is destroyed first.
        SetUpProjectile(enemyProjectile, factoryObject, objectName, enemyProjectileType, enemyPosition, delay);

        // Must come after SetUpProjectile, which sets rotateX to true. Init only runs after the
        // tween and the delay, so these flags are already in place when it does.
        enemyProjectile.rotateX = false;
        enemyProjectile.rotateY = false;
        enemyProjectile.rotateZ = true;

        return factoryObject;
    }

    /// <summary>
    /// Example: an enemy at (0, 1, 4) gives the start point (0, 1.5747955, 4).
    /// </summary>
    protected override Vector3 StartPositionProjectile(Vector3 position)
    {
        var localPosition = position;
        var y = localPosition.y + 0.5747955f;
        var z = localPosition.z;
        return new Vector3(localPosition.x, y, z);
    }

    /// <summary>
    /// Example: an enemy at (0, 1, 4) gives the end point (0, 1.5747955, 3.764622).
    /// </summary>
    protected override Vector3 EndPositionProjectile(Vector3 position)
    {
        var localPosition = position;
        var y = localPosition.y + 0.5747955f;
        var z = localPosition.z - 0.235378f;
        return new Vector3(localPosition.x, y, z);
    }
}
