/*
 * Plays named clips on the legacy Animation component of the character object passed to Init,
 * which must be called before PlayAnimation. The idle and hit clips are set to loop. The angry,
 * reflect, intro and outro clips play once, and each then starts a coroutine through Coroutiner
 * that switches back to the looping idle clip. The coroutine goes through Coroutiner because this
 * class is not a MonoBehaviour and has no StartCoroutine of its own.
 */
using UnityEngine;
using System.Collections;

namespace CannonBoss
{
    public class CannonBossAnimations
    {
        const string BOSS_IDLE = "Boss_Idle";
        const string BOSS_HIT = "Boss_Hit";
        const string BOSS_ANGRY = "Boss_Angry";
        const string BOSS_REFLECT = "Boss_Reflect";
        const string BOSS_INTRO = "Boss_Intro";
        const string BOSS_OUTRO = "Boss_Outro";

        private GameObject cannonBoss;
        
        public void Init(GameObject cannonBoss)
        {
            this.cannonBoss = cannonBoss;
        }
        
        /// <summary>
        /// Each enum value picks a clip name and a wrap mode; a value the switch does not list
        /// plays nothing.
        /// </summary>
        public void PlayAnimation(CannonBossAnimation cannonBossAnimation)
        {
            switch (cannonBossAnimation)
            {
                case CannonBossAnimation.BossIdle:
                    LoopAnimation(BOSS_IDLE);
                    break;
                case CannonBossAnimation.BossHit:
                    LoopAnimation(BOSS_HIT);
                    break;
                case CannonBossAnimation.BossAngry:
                    SingleAnimation(BOSS_ANGRY);
                    break;
                case CannonBossAnimation.BossReflect:
                    SingleAnimation(BOSS_REFLECT);
                    break;
                case CannonBossAnimation.BossIntro:
                    SingleAnimation(BOSS_INTRO);
                    break;
                case CannonBossAnimation.BossOutro:
                    SingleAnimation(BOSS_OUTRO);
                    break;
            }
        }
        
        void LoopAnimation(string animationType)
        {
            Animation animation = cannonBoss.animation;

            AnimationState state = animation[animationType];
            // A looping clip keeps playing until a later Play call replaces it, so the hit clip
            // does not return to idle on its own.
            state.wrapMode = WrapMode.Loop;  
            state.enabled = true;
            animation.Play(animationType);
        }
        
        void SingleAnimation(string animationType)
        {
            Animation animation = cannonBoss.animation;

            AnimationState state = animation[animationType];            
            // With WrapMode.Once the clip stops at its end, and the idle fallback below takes
            // over.
            state.wrapMode = WrapMode.Once;
            state.enabled = true;
            animation.Play(animationType);
            
            // The fallback to idle is timed by the length of the clip just played.
            Coroutiner.StartCoroutine(IdleAnimation(state.length));
        }

        IEnumerator IdleAnimation(float time)
        {
            // For example, an intro clip 2.5 s long makes this wait 2.5 s before idle loops again.
            yield return new WaitForSeconds(time);
            LoopAnimation(BOSS_IDLE);
        }
    }
}
