/*
 * Fires the cannon during the third phase, every 2 s. Rounds 1 to 3 fire the cannon's own type
 * while the model is in ThirdPhase. Round 4 fires the type that GetProjectileType returns for
 * ThirdPhase and ends the chain. A missed boss projectile sets the count back to zero and starts
 * the chain again.
 */
using UnityEngine;
using System.Collections;

namespace CannonBoss
{
    public class CannonStateThree : ICannonState
    {
        const int ROUNDS = 4;
        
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
            yield return new WaitForSeconds(2.0f);
            
            count++;
            
            // With ROUNDS 4, the normal shots land at 2, 4 and 6 s and the special one at 8 s.
            // After that, count 5 and above does nothing.
            if (count <= ROUNDS)
            {
                bool shoot = true;

                if (count == ROUNDS)
                {
                    EnemyProjectileType projectileType = cannonBossModel.GetProjectileType(this.type, CannonBossState.ThirdPhase);
                    Messenger.Broadcast<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE", projectileType, position);
                    shoot = false;
                }
                
                // If the phase has changed, no normal shot fires and no next round is scheduled.
                if (cannonBossModel.state == CannonBossState.ThirdPhase && shoot)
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
