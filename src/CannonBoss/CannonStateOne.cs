/*
 * Fires the cannon during the first phase. Every 4 s a coroutine counts one round. Round 1 fires
 * the cannon's own projectile type if the model is still in FirstPhase. Round 2 fires the type
 * that GetProjectileType returns for FirstPhase, and then the chain stops. A missed boss
 * projectile resets the count and starts the chain again.
 */
using UnityEngine;
using System.Collections;

namespace CannonBoss
{
    public class CannonStateOne : ICannonState
    {
        const int ROUNDS = 2;
        
        CannonBossModel cannonBossModel;
        int count;
        Vector3 position;
        EnemyProjectileType type;
        
        public void Init(GameObject cannon, Vector3 position, CannonBossModel cannonBossModel, EnemyProjectileType type)
        {
            count = 0;
            this.cannonBossModel = cannonBossModel;
            this.position = position;
            this.type = type;
            
            Coroutiner.StartCoroutine(FireProjectile());
        }
        
        IEnumerator FireProjectile()
        {
            yield return new WaitForSeconds(4.0f);
            
            count++;

            // With ROUNDS 2, count 1 shoots the normal type and schedules the next round. Count 2
            // fires the special projectile, sets shoot to false and does not schedule another
            // round.
            if (count <= ROUNDS)
            {
                bool shoot = true;

                if (count == ROUNDS)
                {
                    EnemyProjectileType projectileType = cannonBossModel.GetProjectileType(this.type, CannonBossState.FirstPhase);
                    Messenger.Broadcast<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE", projectileType, position);
                    shoot = false;
                }
                
                // The state check applies only to normal shots; the chain stops once the phase has
                // moved on.
                if (cannonBossModel.state == CannonBossState.FirstPhase && shoot)
                {
                    Messenger.Broadcast<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE", type, position);
                     
                    if (count < ROUNDS)
                    {
                        Coroutiner.StartCoroutine(FireProjectile());   
                    }
                }
            }
        }
        
        public void CannonBossProjectileMiss()
        {
            count = 0;

            Coroutiner.StartCoroutine(FireProjectile());
        }
        
        public void ProjectileHit()
        {
        }
    }
}
