/*
 * Tilts the cannon barrel towards the boss during attack-boss states and back to its rest angle
 * afterwards. Init stores the cannon and the model, sets rotateBack, and starts a coroutine. The
 * coroutine tweens the barrel to 17° on x, waits the model's attackBossStateTime, then tweens it
 * to 287° if rotateBack is still set and the state is not Complete. A projectile hit or
 * ResetCannon clears rotateBack, so the timer does not tween the barrel back again.
 */
using UnityEngine;
using System.Collections;

namespace CannonBoss
{
    public class CannonStateAttackBoss : ICannonState
    {
        const int ROTATE_CANNON = 17;
        const int CANNON_NORMAL = 287;
        const float ROTATION_SPEED = 0.5f;
        
        private GameObject cannon;
        private CannonBossModel krakenBossModel;
        private bool rotateBack;
    
        public void Init(GameObject cannon, Vector3 position, CannonBossModel cannonBossModel, EnemyProjectileType type)
        {
            this.cannon = cannon;
            this.krakenBossModel = cannonBossModel;

            rotateBack = true;
            Coroutiner.StartCoroutine(RotateCannon());
        }

        IEnumerator RotateCannon()
        {
            TweenRotation.Begin(cannon, ROTATION_SPEED, Quaternion.Euler(ROTATE_CANNON, 0, 0));
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossBarrelRotate);
            yield return new WaitForSeconds(krakenBossModel.attackBossStateTime);

            if (rotateBack && krakenBossModel.state != CannonBossState.Complete)
            {
                RotateToNormal();
            }
        }
        
        public void ResetCannon()
        {
            // This acts only while rotateBack is set. It clears the flag and skips the rotation
            // once the boss is Complete.
            if (rotateBack)
            {
                rotateBack = false;

                if (krakenBossModel.state != CannonBossState.Complete)
                {
                    RotateToNormal();
                }
            }
        }
        
        void RotateToNormal()
        {
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossBarrelRotate);
            TweenRotation.Begin(cannon, ROTATION_SPEED, Quaternion.Euler(CANNON_NORMAL, 0, 0));
        }
        
        public void ProjectileHit()
        {
            // A hit returns the barrel at once, without waiting for the timer.
            rotateBack = false;
            RotateToNormal();
        }

        public void CannonBossProjectileMiss()
        {
        }
    }
}
