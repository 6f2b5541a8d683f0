/*
 * Creates a Banana projectile from the pool and injects the difficulty and tutorial models. Its
 * type comes from the ground templates model rather than from the argument. It spins on Z, starts
 * at once through Init, and a throw sound is broadcast.
 */
using UnityEngine;

public class EnemyCurvingProjectileFactory
{
    [IoC.Inject]
    public GroundTemplatesModel groundTemplatesModel { private get; set; }
    [IoC.Inject]
    public DifficultyModel difficultyModel { private get; set; }
    [IoC.Inject]
    public TutorialModel tutorialModel { private get; set; }

    #region IActorFactory implementation

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        var assetName = AssetName();
        var factoryObject = ObjectPoolModel.instance.GetObjectForType(assetName, false);

        var enemyProjectile = factoryObject.GetComponent<EnemyCurvingProjectile>();
        enemyProjectile.difficultyModel = difficultyModel;
        enemyProjectile.tutorialModel = tutorialModel;
        // The pooled asset is always Banana, whatever type GroundTemplatesModel returns here.
        enemyProjectile.enemyProjectileType = groundTemplatesModel.GetGroundTemplateProjectile();
        enemyProjectile.rotateZ = true;
        // The start point is only recorded on the projectile; this method does not move the
        // transform.
        enemyProjectile.startPosition = enemyPosition;
        enemyProjectile.objectPoolName = assetName;
        enemyProjectile.Init();

        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.EnemyProjectileThrow);
        return factoryObject;
    }

    /// <summary>
    /// Returns a constant, so every call to Create takes from the Banana pool.
    /// </summary>
    private string AssetName()
    {
        return "Banana";
    }

    #endregion
}
