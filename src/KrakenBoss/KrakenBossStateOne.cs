using System.Collections;
using UnityEngine;

namespace KrakenBoss
{
	/// <summary>
	/// First phase: every fireTime seconds the kraken fires its three cannons, for rounds rounds,
	/// the cannon picked for the phase holding the boss projectile in its last one; one hit sent back
	/// at the boss completes it. The later phases fire faster and longer, and need more hits in a
	/// row; a miss starts the count and the rounds again.
	/// </summary>
	public class KrakenBossStateOne : IKrakenBossState
	{
		protected KrakenBossModel krakenBossModel;

		protected int hitAmount = 1;

		protected int rounds = 2;

		protected float fireTime = 4f;

		private KrakenBossState phase;

		private int hit;

		/// <summary>
		/// Only the latest volley fires: the state is started again on each entry and after a
		/// miss, and the boss starts its first state twice.
		/// </summary>
		private int volley;

		public virtual void Init(GameObject gameObject, KrakenBossModel krakenBossModel)
		{
			this.krakenBossModel = krakenBossModel;
			phase = krakenBossModel.state;
			hit = 0;
			Messenger.Broadcast("REMOVE_COINS_IN_CURRENT_AREA");
			// As for the cannon boss, the cannons' order is picked once, as the fight starts.
			if (phase == KrakenBossState.FirstPhase)
			{
				krakenBossModel.ReshuffleBossProjectileKraken();
			}
			Coroutiner.StartCoroutine(FireProjectiles());
		}

		IEnumerator FireProjectiles()
		{
			int current = ++volley;
			for (int round = 0; round < rounds; round++)
			{
				yield return new WaitForSeconds(fireTime);
				if (krakenBossModel.state != phase || current != volley)
				{
					yield break;
				}
				Messenger.Broadcast("KRAKEN_FIRE_PROJECTILE", EnemyProjectileType.KrakenBossLeft);
				Messenger.Broadcast("KRAKEN_FIRE_PROJECTILE", EnemyProjectileType.KrakenBossMiddle);
				Messenger.Broadcast("KRAKEN_FIRE_PROJECTILE", EnemyProjectileType.KrakenBossRight);
			}
		}

		public void KrakenBossProjectileHit()
		{
			hit++;
			if (hit >= hitAmount)
			{
				krakenBossModel.NextState();
			}
		}

		public void KrakenBossProjectileMiss()
		{
			hit = 0;
			Coroutiner.StartCoroutine(FireProjectiles());
		}

		public void PlayerHitKrakenBossProjectile()
		{
		}

		public void ActorHit()
		{
		}
	}
}
