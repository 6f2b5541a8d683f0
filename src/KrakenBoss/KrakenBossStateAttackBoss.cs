using System.Collections;
using UnityEngine;

namespace KrakenBoss
{
	/// <summary>
	/// Attack phase: two barrels spawn, and the player must destroy bossActorHitsNeeed actors, the
	/// barrels and the cannons, before attackBossStateTime runs out, or the boss goes back to the
	/// phase before.
	/// </summary>
	public class KrakenBossStateAttackBoss : IKrakenBossState
	{
		GameObject gameObject;
		KrakenBossModel krakenBossModel;
		KrakenBossState attackState;
		bool allActorsDestroyed;

		public void Init(GameObject gameObject, KrakenBossModel krakenBossModel)
		{
			this.allActorsDestroyed = false;
			krakenBossModel.actorsRemaining = krakenBossModel.bossActorHitsNeeed;
			this.gameObject = gameObject;
			this.krakenBossModel = krakenBossModel;
			attackState = krakenBossModel.state;
			Messenger.Broadcast("REMOVE_COINS_IN_CURRENT_AREA");

			Messenger.Broadcast("DISPLAY_SWIPE_BANNER");
			Audio();
			Messenger.Broadcast("PLAY_STOPPABLE_AUDIO", AudioType.CannonBossDazed, gameObject);
			FirstStateTutorialPointer();
			Messenger.Broadcast("CREATE_ACTOR_CURRENT_AREA", ActorType.ExploadableBarrel, new Vector3(-4f, 0f, 0f));
			Messenger.Broadcast("CREATE_ACTOR_CURRENT_AREA", ActorType.ExploadableBarrel, new Vector3(4f, 0f, 0f));

			Coroutiner.StartCoroutine(AttackBossState());
		}

		void Audio()
		{
			AudioType audioType = AudioType.CannonBossHurt;

			if (krakenBossModel.state == KrakenBossState.SecondAttackBoss)
				audioType = AudioType.CannonBossHurt2;
			else if (krakenBossModel.state == KrakenBossState.ThirdAttackBoss)
				audioType = AudioType.CannonBossHurt3;

			Messenger.Broadcast("PLAY_AUDIO", audioType);
		}

		/// <summary>
		/// The swipe hint is only shown on the first attack, from one barrel over the boss to the
		/// other.
		/// </summary>
		void FirstStateTutorialPointer()
		{
			if (krakenBossModel.state == KrakenBossState.FirstAttackBoss)
			{
				Vector3[] swipePositions = { new Vector3(-4f, 0f, 0f), new Vector3(-2f, 2f, 0f), new Vector3(0f, 2.5f, -1f), new Vector3(2f, 2f, 0f), new Vector3(4f, 0f, 0f) };
				Messenger.Broadcast("FINGER_POINTER_SWIPE", swipePositions, 0.5f);
			}
		}

		IEnumerator AttackBossState()
		{
			yield return new WaitForSeconds(krakenBossModel.attackBossStateTime);

			// An attack already won has moved the boss on; its time runs out with nothing to do.
			if (!allActorsDestroyed && krakenBossModel.state == attackState)
			{
				PreviousBossState();
			}
		}

		/// <summary>
		/// The boss needs fewer hits than there are barrels and cannons: the hits after the last
		/// one needed change nothing.
		/// </summary>
		public void ActorHit()
		{
			if (allActorsDestroyed)
			{
				return;
			}
			krakenBossModel.actorsRemaining--;

			if (krakenBossModel.actorsRemaining <= 0)
			{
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

			if (krakenBossModel.state == KrakenBossState.FirstAttackBoss || krakenBossModel.state == KrakenBossState.SecondAttackBoss || krakenBossModel.state == KrakenBossState.ThirdAttackBoss)
				Coroutiner.StartCoroutine(BossHasBeenAttacked());
			else
				PreviousBossState();
		}

		/// <summary>
		/// Failing the attack plays the fail audio, returns the boss to idle and flashes the marker
		/// of the round, then steps the model back to the phase.
		/// </summary>
		void PreviousBossState()
		{
			HideFingerPointer();
			Messenger.Broadcast("REMOVE_POP_UP");
			Messenger.Broadcast("STOP_AUDIO", gameObject);
			Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossFailPhase);
			Messenger.Broadcast("PLAY_KRAKEN_ANIMATION", KrakenBossAnimation.BossIdle);
			Messenger.Broadcast("BOSS_EXPLODING_BARREL_MISS");
			krakenBossModel.PreviousState();
		}

		void HideFingerPointer()
		{
			if (krakenBossModel.state == KrakenBossState.FirstAttackBoss)
				Messenger.Broadcast("HIDE_FINGER_POINTER");
		}

		/// <summary>
		/// First and second attacks play the angry animation and wait 2 seconds; the third skips
		/// the wait and plays only the death audio before completing.
		/// </summary>
		IEnumerator BossHasBeenAttacked()
		{
			int delay = 2;
			Messenger.Broadcast("STOP_AUDIO", gameObject);
			HideFingerPointer();

			if (krakenBossModel.state == KrakenBossState.FirstAttackBoss || krakenBossModel.state == KrakenBossState.SecondAttackBoss)
			{
				Messenger.Broadcast("PLAY_KRAKEN_ANIMATION", KrakenBossAnimation.BossAngry);
				Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossDeath);
			}
			else
				delay = 0;

			yield return new WaitForSeconds(delay);

			if (krakenBossModel.state == KrakenBossState.ThirdAttackBoss)
				Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossDeath);

			krakenBossModel.NextState();
		}

		public void KrakenBossProjectileHit()
		{
		}

		public void PlayerHitKrakenBossProjectile()
		{
		}

		public void KrakenBossProjectileMiss()
		{
		}
	}
}
