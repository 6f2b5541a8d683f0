/*
 * Base for the cannon boss phase states. Init stores the shared CannonBossModel and broadcasts
 * coin removal, and subclasses override the empty hit and miss hooks. BossStateComplete moves the
 * model forward, while PreviousBossState plays the failure audio and idle animation and then moves
 * the model back.
 */
using UnityEngine;

namespace CannonBoss
{
	public class AbstractCannonBossState
	{
		/// <summary>
		/// Shared model set by Init. Every helper below reads it, so Init must run before any hook.
		/// </summary>
		protected CannonBossModel cannonBossModel;

		public AbstractCannonBossState()
		{
		}

		public virtual void Init(GameObject gameObject, CannonBossModel cannonBossModel)
		{
			this.cannonBossModel = cannonBossModel;
			Messenger.Broadcast("REMOVE_COINS_IN_CURRENT_AREA");
		}

		public virtual void PlayerHitCannonBossProjectile()
		{
		}

		public virtual void CannonBossProjectileHit()
		{
		}

		public virtual void CannonBossProjectileMiss()
		{
		}

		public virtual void ActorHit()
		{
		}

		void CreateActor(ActorType actorType, Vector3 position)
		{
			ActorData data = new ActorData();
			data.actorType = actorType;
			data.position = position;
			Messenger.Broadcast("CREATE_ACTOR", data);
		}

		protected void BossStateComplete()
		{
			cannonBossModel.NextState();
		}

		protected virtual void PreviousBossState()
		{
			Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossFailPhase);
			Messenger.Broadcast("PLAY_CANNON_ANIMATION", CannonBossAnimation.BossIdle);
			Messenger.Broadcast("BOSS_EXPLODING_BARREL_MISS");
			cannonBossModel.PreviousState();
		}
	}
}
