using UnityEngine;

namespace KrakenBoss
{
	/// <summary>
	/// First phase: one hit sent back at the boss completes it. The later phases need more hits in a
	/// row; a miss starts the count again.
	/// </summary>
	public class KrakenBossStateOne : IKrakenBossState
	{
		protected KrakenBossModel krakenBossModel;

		protected int hitAmount = 1;

		private int hit;

		public virtual void Init(GameObject gameObject, KrakenBossModel krakenBossModel)
		{
			this.krakenBossModel = krakenBossModel;
			hit = 0;
			Messenger.Broadcast("REMOVE_COINS_IN_CURRENT_AREA");
		}

		public void KrakenBossProjectileHit()
		{
			hit++;
			if (hit >= hitAmount)
				krakenBossModel.NextState();
		}

		public void KrakenBossProjectileMiss()
		{
			hit = 0;
		}

		public void PlayerHitKrakenBossProjectile()
		{
		}

		public void ActorHit()
		{
		}
	}
}
