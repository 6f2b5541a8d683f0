/*
 * Forwards boss events for one kraken cannon actor to one of four cannon state objects, chosen by
 * the model's state. The end of area movement and each state change pick a state object and
 * initialise it again. Fire events are filtered by the cannon's projectile type, and reaching
 * Complete removes the listeners. Touch input is only passed on during the attack states.
 */
using UnityEngine;

namespace KrakenBoss
{
	public class KrakenBossCannon : ActorBase
	{
		IKrakenCannonState krakenBossState;
		KrakenCannonStateOne firstState;
		KrakenCannonStateTwo secondState;
		KrakenCannonStateThree thirdState;
		KrakenCannonStateAttackBoss attackBossState;

		/// <summary>
		/// The projectile type this cannon owns. KRAKEN_FIRE_PROJECTILE events for other types are
		/// ignored.
		/// </summary>
		public EnemyProjectileType type;

		public KrakenBossModel krakenBossModel
		{
			private get;
			set;
		}

		public override void Init()
		{
			Messenger.AddListener("END_AREA_MOVEMENT", Enabled);
			Messenger.AddListener("BOSS_STATE_CHANGE", StateChange);
			Messenger.AddListener("BOSS_PROJECTILE_MISS", CannonBossProjectileMiss);
			Messenger.AddListener<EnemyProjectileType>("KRAKEN_FIRE_PROJECTILE", FireProjectile);
			addToTileGrid = false;
			base.Init();
		}

		void Enabled()
		{
			SetState();
		}

		void SetState()
		{
			// The four state objects are created once, on the first enable, and reused on every
			// later state change.
			if (firstState == null)
			{
				firstState = new KrakenCannonStateOne();
				secondState = new KrakenCannonStateTwo();
				thirdState = new KrakenCannonStateThree();
				attackBossState = new KrakenCannonStateAttackBoss();
			}

			StateChange();
		}

		void StateChange()
		{
			switch (krakenBossModel.state)
			{
				case KrakenBossState.FirstPhase:
					krakenBossState = firstState;
					break;

				case KrakenBossState.SecondPhase:
					krakenBossState = secondState;
					break;

				case KrakenBossState.ThirdPhase:
					krakenBossState = thirdState;
					break;

				case KrakenBossState.FirstAttackBoss:
				case KrakenBossState.SecondAttackBoss:
				case KrakenBossState.ThirdAttackBoss:
					krakenBossState = attackBossState;
					break;

				case KrakenBossState.Complete:
					Destroy();
					return;
			}
			
			// Clearing destroy lets DestroyActor play its hit effect again in the new state.
			// Touched is reset alongside it.
			touched = false;
			destroy = false;

			krakenBossState.Init(gameObject, krakenBossModel, type);
		}

		void FireProjectile(EnemyProjectileType enemyProjectileType)
		{
			if (enemyProjectileType == type)
				krakenBossState.FireProjectile();
		}

		void CannonBossProjectileMiss()
		{
			krakenBossState.KrakenBossProjectileMiss();
		}

		void Destroy()
		{
			krakenBossState = null;
			Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
			Messenger.RemoveListener("END_AREA_MOVEMENT", Enabled);
			Messenger.RemoveListener("BOSS_STATE_CHANGE", StateChange);
			Messenger.RemoveListener("BOSS_PROJECTILE_MISS", CannonBossProjectileMiss);
			Messenger.RemoveListener<EnemyProjectileType>("KRAKEN_FIRE_PROJECTILE", FireProjectile);
		}

		public override void Touched(Vector3 hitPoint)
		{
			if (krakenBossModel.state == KrakenBossState.FirstAttackBoss || krakenBossModel.state == KrakenBossState.SecondAttackBoss || krakenBossModel.state == KrakenBossState.ThirdAttackBoss)
				base.Touched(hitPoint);
		}

		public override void ProjectileHit()
		{
			Messenger.Broadcast("PLAY_AUDIO", AudioType.ExplodingBarrel);
			this.AddScore();
			base.ProjectileHit();
		}

		public override void DestroyActor()
		{
			if (!destroy)
			{
				// The effect is raised 0.1 above the cannon, and the destroy flag limits it to one
				// play per state.
				Vector3 target = new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z);
				PlayEffect(EffectType.CannonBossBarrelHitEffect, target);
				destroy = true;
			}
		}
	}
}
