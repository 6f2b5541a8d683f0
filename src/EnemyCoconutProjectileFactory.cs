/*
 * Holds two projectile factories, and both take Coconut objects from the pool.
 * EnemyCoconutProjectileFactory runs its own version of the launch sequence: it raises the coconut
 * above the enemy and tweens it forward for 0.2 seconds. After a fixed one second wait it fires
 * the coconut, unless it was destroyed. EnemyCurvingRockFactory skips the tween: it puts the
 * coconut at the enemy's world position, aims it at the player and initializes it at once.
 */
using Holoville.HOTween;
using UnityEngine;
using IoC;
using System.Collections;

public class EnemyCoconutProjectileFactory
{
    [Inject]
    public DifficultyModel difficultyModel { private get; set; }

    [Inject]
    public TutorialModel tutorialModel { private get; set; }
    #region IActorFactory implementation

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        var coconut = ObjectPoolModel.instance.GetObjectForType("Coconut", false);
        var startPosition = StartPositionProjectile(enemyPosition);
        var endPosition = EndPositionProjectile(enemyPosition);
        coconut.transform.localPosition = startPosition;
        var enemyCurvingProjectile = coconut.GetComponent<EnemyCurvingProjectile>();
        enemyCurvingProjectile.difficultyModel = difficultyModel;
        enemyCurvingProjectile.tutorialModel = tutorialModel;
        // The type is fixed to Coconut rather than read from the argument. The dispatcher only
        // routes Coconut here, so the two agree.
        enemyCurvingProjectile.enemyProjectileType = EnemyProjectileType.Coconut;
        enemyCurvingProjectile.rotateX = true;
        // Records the raised launch point taken before the tween, not the point where the tween
        // ends.
        enemyCurvingProjectile.startPosition = startPosition;
        enemyCurvingProjectile.objectPoolName = "Coconut";
        enemyCurvingProjectile.destroyed = false;

        var tween = new TweenParms()
            .Prop("localPosition", endPosition)
            .OnComplete(() => Coroutiner.StartCoroutine(CoconutDelay(enemyCurvingProjectile, coconut.transform.position)));

        HOTween.To(coconut.transform, 0.2f, tween);
        return coconut;
    }

    /// <summary>
    /// Waits a fixed one second, then fires only if the coconut was not destroyed while waiting.
    /// Firing means the fire sound, the smoke effect and Init.
    /// </summary>
    private IEnumerator CoconutDelay(EnemyCurvingProjectile enemyCurvingProjectile, Vector3 coconutPosition)
    {
        yield return new WaitForSeconds(1);
        if (!enemyCurvingProjectile.destroyed)
        {
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CoconutFire);
            Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", EffectType.CannonSmoke, coconutPosition);
            enemyCurvingProjectile.Init();
        }
    }

    /// <summary>
    /// Raises the launch point by 0.5747955 on y: an enemy at (0, 1, 5) gives (0, 1.5747955, 5).
    /// </summary>
    private Vector3 StartPositionProjectile(Vector3 position)
    {
        var localPosition = position;
        var y = localPosition.y + 0.5747955f;
        var z = localPosition.z;
        return new Vector3(localPosition.x, y, z);
    }

    /// <summary>
    /// Same height as the start point, with z reduced by 0.235378: an enemy at (0, 1, 5) gives (0,
    /// 1.5747955, 4.764622).
    /// </summary>
    private Vector3 EndPositionProjectile(Vector3 position)
    {
        var localPosition = position;
        var y = localPosition.y + 0.5747955f;
        var z = localPosition.z - 0.235378f;
        return new Vector3(localPosition.x, y, z);
    }
    #endregion
}

/// <summary>
/// Launches a Coconut object straight from the enemy toward the player, with no slide and no delay.
/// </summary>
public class EnemyCurvingRockFactory
{
    #region models

    [IoC.Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    [IoC.Inject]
    public PlayerModel playerModel { private get; set; }

    [IoC.Inject]
    public DifficultyModel difficultyModel { private get; set; }

    #endregion

    #region IActorFactory implementation

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        var assetName = "Coconut";
        var factoryObject = ObjectPoolModel.instance.GetObjectForType(assetName, false);
        // Sets the world position directly, unlike the other factories, which set localPosition.
        factoryObject.transform.position = enemyPosition;
        var enemyProjectile = factoryObject.GetComponent<EnemyCurvingProjectile>();
        enemyProjectile.difficultyModel = difficultyModel;
        enemyProjectile.startPosition = enemyPosition;
        // Vector3 is a struct, so this copies the player's position at the moment of creation. The
        // projectile aims at where the player was, not where the player moves later.
        enemyProjectile.endPosition = playerModel.position;
        enemyProjectile.rotateX = true;
        enemyProjectile.objectPoolName = assetName;
        // Init runs immediately, with no tween, fire sound or smoke effect.
        enemyProjectile.Init();
        return factoryObject;
    }

    #endregion
}
