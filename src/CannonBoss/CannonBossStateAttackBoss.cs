/*
 * Runs the swipe phase, in which the player must destroy exploding barrels before a timer ends.
 * Init resets the required hit count, spawns two barrels, plays the phase audio, shows a swipe
 * tutorial in the first attack phase and starts a timeout coroutine. ActorHit counts the barrels
 * down. Reaching zero marks the phase won and, after a one-second pause, advances the model. If
 * the timeout ends first, the model rolls back to the previous state.
 */
using System.Collections;
using UnityEngine;

namespace CannonBoss
{
	public class CannonBossStateAttackBoss : AbstractCannonBossState, ICannonBossState
	{
		GameObject gameObject;
		/// <summary>
		/// Set once the remaining count reaches zero. It stops the timeout from rolling back and
		/// keeps ChangeState from being started a second time.
		/// </summary>
		bool allActorsDestroyed;

		public CannonBossStateAttackBoss()
		{
		}

		public override void Init(GameObject gameObject, CannonBossModel cannonBossModel)
		{
			this.allActorsDestroyed = false;
			// Reset before base.Init so each attack phase starts with the model's full hit count.
			cannonBossModel.actorsRemaining = cannonBossModel.bossActorHitsNeeed;
			this.gameObject = gameObject;
			base.Init(gameObject, cannonBossModel);

			Messenger.Broadcast("DISPLAY_SWIPE_BANNER");
			Audio();
			Messenger.Broadcast("PLAY_STOPPABLE_AUDIO", AudioType.CannonBossDazed, gameObject);
			FirstStateTutorialPointer();
			GenerateExplodingBarrels();
			
			Coroutiner.StartCoroutine(AttackBossState());
		}

		void GenerateExplodingBarrels()
		{
			Messenger.Broadcast("CREATE_ACTOR_CURRENT_AREA", ActorType.ExploadableBarrel, new Vector3(-4f, 0f, 0f));
			Messenger.Broadcast("CREATE_ACTOR_CURRENT_AREA", ActorType.ExploadableBarrel, new Vector3(4f, 0f, 0f));
			Messenger.Broadcast("SET_CANNON_TARGETS_ACTIVE", true);
		}

		void Audio()
		{
			AudioType audioType = AudioType.CannonBossHurt;

			// The first attack phase and any other state keep the default hurt sound, and only the
			// second and third attack phases pick their own.
			if (cannonBossModel.state == CannonBossState.SecondAttackBoss)
				audioType = AudioType.CannonBossHurt2;
			else if (cannonBossModel.state == CannonBossState.ThirdAttackBoss)
				audioType = AudioType.CannonBossHurt3;

			Messenger.Broadcast("PLAY_AUDIO", audioType);
		}

		void FirstStateTutorialPointer()
		{
			if (cannonBossModel.state == CannonBossState.FirstAttackBoss)
			{
				Vector3 swipePoint1 = new Vector3(-4f, 0f, 0f);
				Vector3 swipePoint2 = new Vector3(-2f, 2f, 0f);
				Vector3 swipePoint3 = new Vector3(0f, 2.5f, -1f);
				Vector3 swipePoint4 = new Vector3(2f, 2f, 0f);
				Vector3 swipePoint5 = new Vector3(4f, 0f, 0f);

				Vector3[] swipePositions = { swipePoint1, swipePoint2, swipePoint3, swipePoint4, swipePoint5 };
				Messenger.Broadcast("FINGER_POINTER_SWIPE", swipePositions, 0.5f);
			}
		}

		IEnumerator AttackBossState()
		{
			yield return new WaitForSeconds(cannonBossModel.attackBossStateTime);

			if (!allActorsDestroyed)
			{
				Messenger.Broadcast("SET_CANNON_TARGETS_ACTIVE", false);
				PreviousBossState();
			}
		}

		public override void ActorHit()
		{
			// With actorsRemaining at 2, the first hit leaves 1 and shows the swipe banner again.
			// The second hit leaves 0 and starts ChangeState once, and any later hit returns
			// early.
			cannonBossModel.actorsRemaining--;

			if (cannonBossModel.actorsRemaining <= 0)
			{
				if (allActorsDestroyed)
					return;
				allActorsDestroyed = true;
				Messenger.Broadcast("REMOVE_POP_UP");
				Coroutiner.StartCoroutine(ChangeState());
			}
			else
			{
				Messenger.Broadcast("DISPLAY_SWIPE_BANNER");
			}
		}

		IEnumerator ChangeState()
		{
			allActorsDestroyed = true;
			yield return new WaitForSeconds(1f);
			
			// Only the three attack states advance. Any other state at this point is handled as a
			// failure and rolls back.
			if (cannonBossModel.state == CannonBossState.FirstAttackBoss || cannonBossModel.state == CannonBossState.SecondAttackBoss || cannonBossModel.state == CannonBossState.ThirdAttackBoss)
				Coroutiner.StartCoroutine(BossHasBeenAttacked());
			else
				PreviousBossState();
		}

		protected override void PreviousBossState()
		{
			HideFingerPointer();
			Messenger.Broadcast("SET_CANNON_TARGETS_ACTIVE", false);
			Messenger.Broadcast("REMOVE_POP_UP");
			Messenger.Broadcast("STOP_AUDIO", gameObject);
			base.PreviousBossState();
		}

		void HideFingerPointer()
		{
			if (cannonBossModel.state == CannonBossState.FirstAttackBoss)
				Messenger.Broadcast("HIDE_FINGER_POINTER");
		}

		IEnumerator BossHasBeenAttacked()
		{
			// The first two attack phases wait 2 seconds while the angry animation plays. The
			// third skips that wait and plays the death sound just before completing.
			int delay = 2;
			Messenger.Broadcast("STOP_AUDIO", gameObject);
			HideFingerPointer();
			
			if (cannonBossModel.state == CannonBossState.FirstAttackBoss || cannonBossModel.state == CannonBossState.SecondAttackBoss)
			{
				Messenger.Broadcast("PLAY_CANNON_ANIMATION", CannonBossAnimation.BossAngry);
				Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossDeath);
			}
			else
				delay = 0;

			yield return new WaitForSeconds(delay);

			if (cannonBossModel.state == CannonBossState.ThirdAttackBoss)
				Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossDeath);

			BossStateComplete();
		}
	}
}
