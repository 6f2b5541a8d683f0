/*
 * Places a pooled enemy projectile at a launch point and slides it forward over a 0.2 second
 * tween. After an optional delay it fires the projectile with a sound and a smoke effect, unless
 * the projectile was destroyed in the meantime. A subclass fetches and configures its projectile
 * object and then calls SetUpProjectile. It can also override the start and end position methods
 * to move the launch point.
 */
using System.Collections;
using Holoville.HOTween;
using UnityEngine;

public abstract class AbstractCannonProjectileFactory
{
    protected AbstractCannonProjectileFactory()
    {
    }

    /// <summary>
    /// Shared launch sequence. The transform jumps to the start point and the tween moves it to the
    /// end point. The projectile's startPosition is set to that end point, which is where it sits
    /// when Init finally runs. The destroyed flag is reset because pooled objects come back
    /// carrying the state of their last use.
    /// </summary>
    protected void SetUpProjectile(EnemyProjectileBase enemyProjectile, GameObject projectile, string objectPoolName, EnemyProjectileType enemyProjectileType, Vector3 enemyPosition, float delay = 0)
    {
        var startPosition = StartPositionProjectile(enemyPosition);
        var endPosition = EndPositionProjectile(enemyPosition);
        projectile.transform.localPosition = startPosition;
        enemyProjectile.rotateX = true;
        enemyProjectile.startPosition = endPosition;
        enemyProjectile.objectPoolName = objectPoolName;
        enemyProjectile.destroyed = false;

        var tween = new TweenParms()
            .Prop("localPosition", endPosition)
            .OnComplete(() => Coroutiner.StartCoroutine(ProjectileDelay(enemyProjectile,projectile.transform.position,delay)));

        HOTween.To(projectile.transform, 0.2f, tween);
    }

    /// <summary>
    /// Waits the given delay and then checks the destroyed flag, so a projectile destroyed during
    /// the slide or the wait never plays the fire sound, shows smoke or runs Init.
    /// </summary>
    IEnumerator ProjectileDelay(EnemyProjectileBase coconutProjectile, Vector3 position, float delay)
    {
        yield return new WaitForSeconds(delay);
        if (!coconutProjectile.destroyed)
        {
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossCannonFire);
            Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", EffectType.CannonSmoke, position);
            coconutProjectile.Init();
        }
    }

    /// <summary>
    /// Default start point is the enemy position unchanged: (1, 2, 3) stays (1, 2, 3).
    /// </summary>
    protected virtual Vector3 StartPositionProjectile(Vector3 position)
    {
        var localPosition = position;
        var y = localPosition.y;
        var z = localPosition.z;
        return new Vector3(localPosition.x, y, z);
    }

    /// <summary>
    /// Default end point is 0.4 lower on z: an enemy at (1, 2, 3) gives (1, 2, 2.6).
    /// </summary>
    protected virtual Vector3 EndPositionProjectile(Vector3 position)
    {
        var localPosition = position;
        var y = localPosition.y;
        var z = localPosition.z - 0.4f;
        return new Vector3(localPosition.x, y, z);
    }
}
