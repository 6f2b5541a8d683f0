/*
 * The boss body. It steps through the phases held in the shared CannonBossModel and gives each
 * phase's behaviour to a state object. Three markers turn from a red rotation to a green one as
 * each phase is cleared, and character clips play through CannonBossAnimations. Init resets the
 * model to FirstPhase, hides the cannon targets, sets the markers to red and subscribes to many
 * Messenger events; 3 s later it zooms the camera and plays the intro. END_AREA_MOVEMENT builds
 * the states and picks one, and BOSS_STATE_CHANGE repeats the choice. On Complete the outro plays,
 * and 3 s later the boss clears its targets, broadcasts defeat effects, unsubscribes and calls
 * HitAndScore.
 */
using UnityEngine;
using System.Collections;

namespace CannonBoss
{
    public class CannonBossEnemy : ActorBase
    {
        public GameObject bossBase;
        public GameObject bossCharacter;
        public GameObject dazedStars;
        public GameObject leftCannon;
        public GameObject leftCannonTarget;
        public GameObject leftMarker;
        public GameObject middleCannon;
        public GameObject middleCannonTarget;
        public GameObject middleMarker;
        public GameObject rightCannon;
        public GameObject rightCannonTarget;
        public GameObject rightMarker;
        
        public CannonBossModel cannonBossModel { private get; set; }
        public ComboModel comboModel { private get; set; }
        public PlayerProjectileModel playerProjectileModel { private get; set; }
        
        private ICannonBossState cannonBossState;

        private const int BOSS_MARKER_RED_ROTATE_Y = 113;
        private const int BOSS_MARKER_GREEN_ROTATE_Y = 293;
        
        /// <summary>
        /// For each marker the red and green angles differ only in z. Turning the left marker, for
        /// example, changes z from 60 to -1202.
        /// </summary>
        private Vector3 leftMarkerRed = new Vector3(3, BOSS_MARKER_RED_ROTATE_Y, 60);
        private Vector3 leftMarkerGreen = new Vector3(3, BOSS_MARKER_RED_ROTATE_Y, -1202);
        private Vector3 middleMarkerRed = new Vector3(3.4f, BOSS_MARKER_RED_ROTATE_Y, 88.4f);
        private Vector3 middleMarkerGreen = new Vector3(3.4f, BOSS_MARKER_RED_ROTATE_Y, -1167);
        private Vector3 rightMarkerRed = new Vector3(340, 101.7f, 126);
        private Vector3 rightMarkerGreen = new Vector3(340, 101.7f, -1138);
        
        private CannonBossStateOne firstState;
        private CannonBossStateTwo secondState;
        private CannonBossStateThree thirdState;
        private CannonBossStateAttackBoss attackBossState;
        
        private CannonBossAnimations	cannonBossAnimations;
        
        /// <summary>
        /// Each flag makes its marker turn and play its hit effect only once. BossMiss also uses
        /// the flags to find the current marker.
        /// </summary>
        private bool leftMarkerTurned;
        private bool middleMarkerTurned;
        private bool rightMarkerTurned;
        
        public override void Init()
        {
            base.Init();
            
            // The shared model is reset here, so the cannons that read it also start again from
            // the first phase.
            cannonBossModel.state = CannonBossState.FirstPhase;
            SetCannonTargetsActive(false);
            
            leftMarkerTurned = false;
            middleMarkerTurned = false;
            rightMarkerTurned = false;
            
            SetMarkers();

            AnimationInit();

            Messenger.AddListener("END_AREA_MOVEMENT", Enable);
            Messenger.AddListener("BOSS_STATE_CHANGE", StateChange);
            Messenger.AddListener("BOSS_PLAYER_HIT_PROJECTILE", PlayerHitCannonBossProjectile);
            Messenger.AddListener("BOSS_PROJECTILE_HIT", CannonBossProjectileHit);
            Messenger.AddListener("BOSS_PROJECTILE_MISS", CannonBossProjectileMiss);
            Messenger.AddListener<CannonBossAnimation>("PLAY_CANNON_ANIMATION", PlayAnimation);
            Messenger.AddListener<bool>("SET_CANNON_TARGETS_ACTIVE", SetCannonTargetsActive);
            Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", GameOverHit);
            Messenger.AddListener("BOSS_EXPLODING_BARREL_MISS", BossMiss);      
            Messenger.AddListener<EnemyProjectileType>("HIDE_CANNON_TARGET", CannonHit);
            Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorHit);

            // This is sent as a broadcast, so it reaches PlayAnimation through the listener added
            // just above, which also hides the dazed stars.
            Messenger.Broadcast<CannonBossAnimation>("PLAY_CANNON_ANIMATION", CannonBossAnimation.BossIdle);     
            
            touched = true;

            StartCoroutine(ZoomCameraIn());
        }
        
        void AnimationInit()
        {
            // The helper object is kept across Init calls but is bound to bossCharacter again each
            // time.
            if (cannonBossAnimations == null)
            {
                cannonBossAnimations = new CannonBossAnimations();
            }
            
            cannonBossAnimations.Init(bossCharacter);
        }
        
        IEnumerator ZoomCameraIn()
        {
            // The camera zoom and the intro clip start 3 s after Init.
            yield return new WaitForSeconds(3.0f);
            
            Messenger.Broadcast("BOSS_ZOOM_CAMERA");
        
            Messenger.Broadcast<CannonBossAnimation>("PLAY_CANNON_ANIMATION", CannonBossAnimation.BossIntro);   
        }
        
        public override void Enable()
        {
            SetState();
        }     
        
        void SetState()
        {
            // The four state objects are created only on the first Enable, then reused.
            if (firstState == null)
            {
                firstState = new CannonBossStateOne();
                secondState = new CannonBossStateTwo();
                thirdState = new CannonBossStateThree();
                attackBossState = new CannonBossStateAttackBoss();
            }
            
            StateChange();
        }
        
        void StateChange()
        {
            // TurnMarkers runs first, so entering SecondPhase, ThirdPhase or Complete turns the
            // marker of the phase just finished.
            TurnMarkers();
            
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
                // Complete returns before Init, so no state is initialised and cannonBossState
                // keeps its previous object.
                case CannonBossState.Complete:
                    BossComplete();
                    return;
            }

            // Unlike the cannon states, the boss states get only the object and the model.
            cannonBossState.Init(this.gameObject, cannonBossModel);
        }
        
        void PlayerHitCannonBossProjectile()
        {
            cannonBossState.PlayerHitCannonBossProjectile();
        }
        
        void CannonBossProjectileHit()
        {
            cannonBossState.CannonBossProjectileHit();
        }
        
        void CannonBossProjectileMiss()
        {
            cannonBossState.CannonBossProjectileMiss();
        }
        
        void SetMarkers()
        {
            leftMarker.transform.localEulerAngles = leftMarkerRed;
            middleMarker.transform.localEulerAngles = middleMarkerRed;
            rightMarker.transform.localEulerAngles = rightMarkerRed;
        }
        
        void PlayAnimation(CannonBossAnimation animation)
        {
            cannonBossAnimations.PlayAnimation(animation);
                       
            // The dazed stars show only while the hit clip plays; any other clip hides them.
            if (animation == CannonBossAnimation.BossHit)
            {
                dazedStars.SetActive(true);
            }
            else
            {
                dazedStars.SetActive(false);
            }
        }
        
        void TurnMarkers()
        {
            // For example, a change to SecondPhase plays a BossHit effect on the left marker and
            // sets it to its green angles. A repeated SecondPhase event does nothing because
            // leftMarkerTurned is already true.
            switch (cannonBossModel.state)
            {
                case CannonBossState.SecondPhase:
                    if (!leftMarkerTurned)
                    {
                        leftMarkerTurned = true;
                        BossMarkerEffect(leftMarker.transform, EffectType.BossHit);
                        leftMarker.transform.localEulerAngles = leftMarkerGreen;
                    }
                    break;
                case CannonBossState.ThirdPhase:
                    if (!middleMarkerTurned)
                    {
                        middleMarkerTurned = true;
                        BossMarkerEffect(middleMarker.transform, EffectType.BossHit);
                        middleMarker.transform.localEulerAngles = middleMarkerGreen;
                    }
                    break;
                case CannonBossState.Complete:
                    if (!rightMarkerTurned)
                    {
                        rightMarkerTurned = true;
                        BossMarkerEffect(rightMarker.transform, EffectType.BossHit);
                        rightMarker.transform.localEulerAngles = rightMarkerGreen;
                    }
                    break;
            }
        }
        
        void BossMiss()
        {
            // The miss effect plays on the first marker not yet turned, which is the marker for
            // the current phase. Once all three have turned, a miss shows nothing.
            if (!leftMarkerTurned)
            {
                BossMarkerEffect(leftMarker.transform, EffectType.BossMiss);
            }
            else if (!middleMarkerTurned)
            {
                BossMarkerEffect(middleMarker.transform, EffectType.BossMiss);
            }
            else if (!rightMarkerTurned)
            {
                BossMarkerEffect(rightMarker.transform, EffectType.BossMiss);
            }
        }
        
        void BossMarkerEffect(Transform transform, EffectType type)
        {
            Vector3 position = transform.position;
            EffectDetails effectDetails = new EffectDetails();
            effectDetails.effectType = type;
            // The effect sits 0.1 lower on z than the marker and is parented to it, so it follows
            // the marker.
            effectDetails.position = new Vector3(position.x, position.y, position.z - 0.1f);
            effectDetails.parent = transform;
            Messenger.Broadcast<EffectDetails>("PLAY_EFFECT_DETAILS", effectDetails);
        }
        
        void CannonHit(EnemyProjectileType type)
        {
            // The target whose type matches the hit cannon is hidden; any other projectile type is
            // ignored.
            switch (type)
            {
                case EnemyProjectileType.CoconutBossLeft:
                    leftCannonTarget.SetActive(false);
                    break;
                case EnemyProjectileType.CoconutBossMiddle:
                    middleCannonTarget.SetActive(false);
                    break;
                case EnemyProjectileType.CoconutBossRight:
                    rightCannonTarget.SetActive(false);
                    break;
            }
        }

        void ActorHit(ActorType actorType)
        {
            // ACTOR_TYPE_DESTROYED is subscribed in Init, before Enable sets a state, so
            // cannonBossState can still be null here. The actor type passed in is not used.
            if (cannonBossState != null)
            {
                cannonBossState.ActorHit();
            }
        }
        
        void BossComplete()
        {
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLife3);
            Messenger.Broadcast("BOSS_ZOOM_CAMERA");    
            Messenger.Broadcast<CannonBossAnimation>("PLAY_CANNON_ANIMATION", CannonBossAnimation.BossOutro);   
            
            // This starts the coroutine Destroy below, not a base-class method.
            StartCoroutine(Destroy());  
        }
        
        void SetCannonTargetsActive(bool value)
        {
            leftCannonTarget.SetActive(value);
            middleCannonTarget.SetActive(value);
            rightCannonTarget.SetActive(value);
        }
        
        void GameOverHit(GameOverReason reason)
        {
			Messenger.Broadcast<GameObject>("STOP_AUDIO", this.gameObject);
        }
        
        IEnumerator Destroy()
        {
            // The outro and camera zoom are already running during this 3 s wait.
            yield return new WaitForSeconds(3.0f);
            
            SetCannonTargetsActive(false);
            Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", EffectType.BossDefeatEffect, this.transform.position);
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossRemoved);
            Messenger.Broadcast("DESTROY_ALL_ENEMY_PROJECTILES");

            // From here on the boss reacts to none of the events Init subscribed. HitAndScore runs
            // last, after the listeners are gone.
            Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
            Messenger.RemoveListener("BOSS_STATE_CHANGE", StateChange);
            Messenger.RemoveListener("BOSS_PLAYER_HIT_PROJECTILE", PlayerHitCannonBossProjectile);
            Messenger.RemoveListener("BOSS_PROJECTILE_HIT", CannonBossProjectileHit);
            Messenger.RemoveListener("BOSS_PROJECTILE_MISS", CannonBossProjectileMiss);
            Messenger.RemoveListener<CannonBossAnimation>("PLAY_CANNON_ANIMATION", PlayAnimation);
            Messenger.RemoveListener<bool>("SET_CANNON_TARGETS_ACTIVE", SetCannonTargetsActive);
            Messenger.RemoveListener<GameOverReason>("GAME_OVER_HIT", GameOverHit);
            Messenger.RemoveListener("BOSS_EXPLODING_BARREL_MISS", BossMiss);  
            Messenger.RemoveListener<EnemyProjectileType>("HIDE_CANNON_TARGET", CannonHit);
            Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorHit);
            
            HitAndScore();
        }
    }
}
