/*
 * A boss cannon actor that swaps between per-phase behaviour objects as the shared CannonBossModel
 * changes state. Init subscribes to Messenger events. The first END_AREA_MOVEMENT builds the four
 * state objects and picks one. Each BOSS_STATE_CHANGE reads cannonBossModel.state again, returns
 * the barrel when a firing phase starts, and re-initialises the chosen state with this cannon's
 * position and projectile type. Touches count only in attack-boss states. A projectile hit is
 * passed to the current state, scored, and handed to the base class. cannonBossModel must be set
 * before any of these events arrive.
 */
using UnityEngine;

namespace CannonBoss
{
    public class CannonBossCannon : ActorBase
    {
        /// <summary>
        /// This projectile type is what the firing states shoot, and it is sent with
        /// HIDE_CANNON_TARGET so the boss hides the matching target.
        /// </summary>
        public EnemyProjectileType type;
        
        public CannonBossModel cannonBossModel { private get; set; }
        
        private ICannonState cannonBossState;
        
        private CannonStateOne firstState;
        private CannonStateTwo secondState;
        private CannonStateThree thirdState;
        private CannonStateAttackBoss attackBossState;
        
        public override void Init()
        {
            Messenger.AddListener("END_AREA_MOVEMENT", Enabled);
            Messenger.AddListener("BOSS_STATE_CHANGE", StateChange);
            Messenger.AddListener("BOSS_PROJECTILE_MISS", CannonBossProjectileMiss);
            
            // This is set before base.Init() runs.
            addToTileGrid = false;
            
            base.Init();
        }
        
        void Enabled()
        {
            SetState();
        }
        
        void SetState()
        {
            // The state objects are built once and then reused. Fields such as rotateBack in the
            // attack state therefore carry over from one phase to the next.
            if (firstState == null)
            {
                firstState = new CannonStateOne();
                secondState = new CannonStateTwo();
                thirdState = new CannonStateThree();
                attackBossState = new CannonStateAttackBoss();
            }
            
            StateChange();
        }
        
        void StateChange()
        {
            if (cannonBossModel.state == CannonBossState.FirstPhase ||
                cannonBossModel.state == CannonBossState.SecondPhase || 
                cannonBossModel.state == CannonBossState.ThirdPhase)
            {
                // The attack state is reset before the switch, so a barrel still tilted from an
                // attack-boss phase rotates back as soon as the next firing phase starts. On the
                // first FirstPhase, rotateBack is still false, so nothing happens.
                attackBossState.ResetCannon();
            }
            
            switch (cannonBossModel.state)
            {
                case CannonBossState.FirstPhase:
                    cannonBossState = firstState;
                    break;
                case CannonBossState.SecondPhase:
                    cannonBossState = secondState;
                    break;
                case CannonBossState.ThirdPhase:
                    cannonBossState = thirdState;
                    break;
                case CannonBossState.FirstAttackBoss:
                case CannonBossState.SecondAttackBoss:
                case CannonBossState.ThirdAttackBoss:
                    cannonBossState = attackBossState;
                    break;
                // Complete unsubscribes and returns before Init, which leaves cannonBossState
                // null.
                case CannonBossState.Complete:
                    Destroy();
                    return;
            }
            
            // Clearing both flags lets the cannon be touched again in the new state, and lets
            // DestroyActor play its hit effect once more.
            touched = false;
            destroy = false;
            
            cannonBossState.Init(this.gameObject, this.transform.position, cannonBossModel, type);
        }
        
        void CannonBossProjectileMiss()
        {
            cannonBossState.CannonBossProjectileMiss();
        }
        
        void Destroy()
        {
            cannonBossState = null;
            
            Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
            Messenger.RemoveListener("END_AREA_MOVEMENT", Enabled);
            Messenger.RemoveListener("BOSS_STATE_CHANGE", StateChange);
            Messenger.RemoveListener("BOSS_PROJECTILE_MISS", CannonBossProjectileMiss);
        }
        
        public override void Touched(Vector3 hitPoint)
        {
            // In the three firing phases a touch is ignored. Only the attack-boss phases pass it
            // to the base handling.
            if(cannonBossModel.state == CannonBossState.FirstAttackBoss ||
                cannonBossModel.state == CannonBossState.SecondAttackBoss ||
                    cannonBossModel.state == CannonBossState.ThirdAttackBoss)
            {								
                base.Touched(hitPoint);
            }
        }
        
        public override void ProjectileHit()
        {
			// The order is: sound, hide the matching target on the boss, let the state react (the
			// attack state tilts back), score, then base handling.
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.ExplodingBarrel);
            Messenger.Broadcast<EnemyProjectileType>("HIDE_CANNON_TARGET", type);
            cannonBossState.ProjectileHit();
            AddScore();
            base.ProjectileHit();
        }
        
        public override void DestroyActor()
        {   
            // The destroy flag limits the barrel hit effect to once per state. The effect is
            // placed 0.1 above the cannon on y.
            if (!destroy)
            {
                Vector3 position = new Vector3(this.transform.position.x, this.transform.position.y + 0.1f, this.transform.position.z);	
                PlayEffect(EffectType.CannonBossBarrelHitEffect, position);
                destroy = true;
            }
        }
    }
}
