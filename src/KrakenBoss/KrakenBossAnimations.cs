/*
 * Plays the kraken boss clips on the boss object's legacy Animation component by mapping each
 * KrakenBossAnimation value to a clip name. Idle and hit loop until another clip replaces them.
 * Angry, reflect, intro and outro play once, and then a coroutine puts the boss back on looping
 * idle.
 */
using System.Collections;
using UnityEngine;

namespace KrakenBoss
{
	public class KrakenBossAnimations
	{
		const string BOSS_IDLE = "Boss_Idle";
		const string BOSS_HIT = "Boss_Hit";
		const string BOSS_ANGRY = "Boss_Angry";
		const string BOSS_REFLECT = "Boss_Reflect";
		const string BOSS_INTRO = "Boss_Intro";
		const string BOSS_OUTRO = "Boss_Outro";

		GameObject krakenBoss;

		public void Init(GameObject krakenBoss)
		{
			this.krakenBoss = krakenBoss;
		}

		public void PlayAnimation(KrakenBossAnimation krakenBossAnimation)
		{
			switch (krakenBossAnimation)
			{
				case KrakenBossAnimation.BossIdle:
					LoopAnimation(BOSS_IDLE);
					break;

				case KrakenBossAnimation.BossHit:
					LoopAnimation(BOSS_HIT);
					break;

				case KrakenBossAnimation.BossAngry:
					SingleAnimation(BOSS_ANGRY);
					break;

				case KrakenBossAnimation.BossReflect:
					SingleAnimation(BOSS_REFLECT);
					break;

				case KrakenBossAnimation.BossIntro:
					SingleAnimation(BOSS_INTRO);
					break;

				case KrakenBossAnimation.BossOutro:
					SingleAnimation(BOSS_OUTRO);
					break;
			}
		}

		void LoopAnimation(string animationType)
		{
			// Setting the wrap mode and enabling the state before Play makes the clip repeat until
			// another Play call replaces it.
			Animation animation = krakenBoss.animation;
			AnimationState state = animation[animationType];
			state.wrapMode = WrapMode.Loop;
			state.enabled = true;
			animation.Play(animationType);
		}

		/// <summary>
		/// The return to idle waits for the length of the clip just played.
		/// </summary>
		void SingleAnimation(string animationType)
		{
			Animation animation = krakenBoss.animation;
			AnimationState state = animation[animationType];
			state.wrapMode = WrapMode.Once;
			state.enabled = true;
			animation.Play(animationType);
			Coroutiner.StartCoroutine(IdleAnimation(state.length));
		}

		IEnumerator IdleAnimation(float time)
		{
			// The idle clip starts even if another clip was requested in the meantime, since
			// nothing cancels this coroutine.
			yield return new WaitForSeconds(time);
			LoopAnimation(BOSS_IDLE);
		}
	}
}
