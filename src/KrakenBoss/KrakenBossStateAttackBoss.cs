using System.Collections;
using UnityEngine;

namespace KrakenBoss
{
	/// <summary>
	/// Attack phase: the player has to destroy bossActorHitsNeeed actors before attackBossStateTime
	/// runs out, or the boss goes back to the phase before.
	/// </summary>
	public class KrakenBossStateAttackBoss : IKrakenBossState
	{
		KrakenBossModel krakenBossModel;
		KrakenBossState attackState;

		public void Init(GameObject gameObject, KrakenBossModel krakenBossModel)
		{
			this.krakenBossModel = krakenBossModel;
			krakenBossModel.actorsRemaining = krakenBossModel.bossActorHitsNeeed;
			attackState = krakenBossModel.state;
			Messenger.Broadcast("REMOVE_COINS_IN_CURRENT_AREA");
			Messenger.Broadcast("DISPLAY_SWIPE_BANNER");
			Messenger.Broadcast("CREATE_ACTOR_CURRENT_AREA", ActorType.ExploadableBarrel, new Vector3(-4f, 0f, 0f));
			Messenger.Broadcast("CREATE_ACTOR_CURRENT_AREA", ActorType.ExploadableBarrel, new Vector3(4f, 0f, 0f));
			Coroutiner.StartCoroutine(AttackBossState());
		}

		IEnumerator AttackBossState()
		{
			yield return new WaitForSeconds(krakenBossModel.attackBossStateTime);
			if (krakenBossModel.state == attackState && krakenBossModel.actorsRemaining > 0)
			{
				Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossFailPhase);
				Messenger.Broadcast("BOSS_EXPLODING_BARREL_MISS");
				krakenBossModel.PreviousState();
			}
		}

		public void ActorHit()
		{
			krakenBossModel.actorsRemaining--;
			if (krakenBossModel.actorsRemaining == 0)
			{
				Messenger.Broadcast("REMOVE_POP_UP");
				krakenBossModel.NextState();
			}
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
