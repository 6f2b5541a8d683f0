/*
 * Controls the kraken boss actor: its phase state objects, three progress markers, animations, and
 * the intro and defeat sequences. Init puts the model in the first phase, turns every marker red,
 * subscribes to boss events and schedules the camera zoom and intro. Each area-movement end or
 * state change turns the marker for the state just reached and passes the model's state to the
 * matching state object, which then receives the projectile and hit events. Reaching Complete
 * plays the outro. Three seconds later it plays the defeat effect, removes the listeners and
 * scores the boss.
 */
using System.Collections;
using UnityEngine;

namespace KrakenBoss
{
	public class KrakenBossEnemy : ActorBase
	{
		public GameObject bossBase;
		public GameObject bossCharacter;
		public GameObject dazedStars;
		public GameObject leftCannon;
		public GameObject leftMarker;
		public GameObject middleCannon;
		public GameObject middleMarker;
		public GameObject rightCannon;
		public GameObject rightMarker;

		const int BOSS_MARKER_RED_ROTATE_Y = 113;
		const int BOSS_MARKER_GREEN_ROTATE_Y = 293;

		IKrakenBossState krakenBossState;
		KrakenBossStateOne firstState;
		KrakenBossStateTwo secondState;
		KrakenBossStateThree thirdState;
		KrakenBossStateAttackBoss attackBossState;

		KrakenBossAnimations krakenBossAnimations;

		/// <summary>
		/// Local Euler angles for each marker. Init applies the red set, and a marker switches to
		/// its green set once the phase it stands for is won.
		/// </summary>
		Vector3 leftMarkerRed = new Vector3(-13.2f, -77.82f, -50f);
		Vector3 leftMarkerGreen = new Vector3(-13.2f, -77.82f, 122.35f);
		Vector3 middleMarkerRed = new Vector3(3.4f, 110f, 89f);
		Vector3 middleMarkerGreen = new Vector3(3.34f, 110f, -89f);
		Vector3 rightMarkerRed = new Vector3(335f, 94.38f, 131.5f);
		Vector3 rightMarkerGreen = new Vector3(340f, 101.7f, -50f);

		/// <summary>
		/// Each flag makes its marker turn and play the hit effect only once. BossMiss also uses
		/// the flags to find the first marker not yet won.
		/// </summary>
		bool leftMarkerTurned;
		bool middleMarkerTurned;
		bool rightMarkerTurned;

		public KrakenBossModel krakenBossModel
		{
			private get;
			set;
		}

		public ComboModel comboModel
		{
			private get;
			set;
		}

		public PlayerProjectileModel playerProjectileModel
		{
			private get;
			set;
		}

		public override void Init()
		{
			base.Init();

			// Init restarts the fight from the first phase, overwriting whatever state the model
			// held.
			krakenBossModel.state = KrakenBossState.FirstPhase;

			leftMarkerTurned = false;
			middleMarkerTurned = false;
			rightMarkerTurned = false;

			SetMarkers();

			AnimationInit();
 
			Messenger.AddListener("END_AREA_MOVEMENT", Enable);
			Messenger.AddListener("BOSS_STATE_CHANGE", StateChange);
			Messenger.AddListener("BOSS_PLAYER_HIT_PROJECTILE", PlayerHitKrakenBossProjectile);
			Messenger.AddListener("BOSS_PROJECTILE_HIT", KrakenBossProjectileHit);
			Messenger.AddListener("BOSS_PROJECTILE_MISS", KrakenBossProjectileMiss);
			Messenger.AddListener<KrakenBossAnimation>("PLAY_KRAKEN_ANIMATION", PlayAnimation);
			Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", GameOverHit);
			Messenger.AddListener("BOSS_EXPLODING_BARREL_MISS", BossMiss);
			Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorHit);

			Messenger.Broadcast("PLAY_KRAKEN_ANIMATION", KrakenBossAnimation.BossIdle);
			
			touched = true;

			StartCoroutine(ZoomCameraIn());
		}

		void AnimationInit()
		{
			// The animation helper is created once and pointed at bossCharacter again on every
			// Init.
			if (krakenBossAnimations == null)
			{
				krakenBossAnimations = new KrakenBossAnimations();
			}

			krakenBossAnimations.Init(bossCharacter);
		}

		IEnumerator ZoomCameraIn()
		{
			yield return new WaitForSeconds(3f);
			Messenger.Broadcast("BOSS_ZOOM_CAMERA");
			Messenger.Broadcast("PLAY_KRAKEN_ANIMATION", KrakenBossAnimation.BossIntro);
		}

		public override void Enable()
		{
			SetState();
		}
		
		void SetState()
		{		
			if (firstState == null)
			{
				firstState = new KrakenBossStateOne();
				secondState = new KrakenBossStateTwo();
				thirdState = new KrakenBossStateThree();
				attackBossState = new KrakenBossStateAttackBoss();
			}

			StateChange();
		}

		void StateChange()
		{
			// Markers turn before the state object is swapped, so the effect for a won phase plays
			// as the next phase begins.
			TurnMarkers();
			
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

				// Complete returns before any Init call, so krakenBossState stays set to the last
				// state object chosen.
				case KrakenBossState.Complete:
					BossComplete();
					return;
			}
			
			krakenBossState.Init(gameObject, krakenBossModel);
		}

		void PlayerHitKrakenBossProjectile()
		{
			krakenBossState.PlayerHitKrakenBossProjectile();
		}

		void KrakenBossProjectileHit()
		{
			krakenBossState.KrakenBossProjectileHit();
		}

		void KrakenBossProjectileMiss()
		{
			krakenBossState.KrakenBossProjectileMiss();
		}

		void SetMarkers()
		{
			leftMarker.transform.localEulerAngles = leftMarkerRed;
			middleMarker.transform.localEulerAngles = middleMarkerRed;
			rightMarker.transform.localEulerAngles = rightMarkerRed;
		}

		void PlayAnimation(KrakenBossAnimation animation)
		{
			krakenBossAnimations.PlayAnimation(animation);

			// The dazed stars show only while the hit animation is the last one requested. Any
			// other animation hides them.
			if (animation == KrakenBossAnimation.BossHit)
				dazedStars.SetActive(true);
			else
				dazedStars.SetActive(false);
		}

		void TurnMarkers()
		{
			// Reaching SecondPhase marks the left marker won, ThirdPhase the middle one and
			// Complete the right one. Other states change nothing.
			switch (krakenBossModel.state)
			{
				case KrakenBossState.SecondPhase:
					if (!leftMarkerTurned)
					{
						leftMarkerTurned = true;
						BossMarkerEffect(leftMarker.transform, EffectType.BossHit);
						leftMarker.transform.localEulerAngles = leftMarkerGreen;
					}
					break;

				case KrakenBossState.ThirdPhase:
					if (!middleMarkerTurned)
					{
						middleMarkerTurned = true;
						BossMarkerEffect(middleMarker.transform, EffectType.BossHit);
						middleMarker.transform.localEulerAngles = middleMarkerGreen;
					}
					break;

				case KrakenBossState.Complete:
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
			// A failed barrel phase flashes the miss effect on the first marker not yet won. For
			// example, after the first phase is won, the middle marker flashes.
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

			EffectDetails details = new EffectDetails();
			details.effectType = type;
			// Offset by 0.1 along negative z and parented to the marker transform.
			details.position = new Vector3(position.x, position.y, position.z - 0.1f);
			details.parent = transform;
			Messenger.Broadcast("PLAY_EFFECT_DETAILS", details);
		}

		void ActorHit(ActorType actorType)
		{
			// Events that arrive before the first Enable has chosen a state object are dropped.
			if (krakenBossState != null)
				krakenBossState.ActorHit();
		}

		void BossComplete()
		{	
			Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossLife3);
			Messenger.Broadcast("BOSS_ZOOM_CAMERA");
			Messenger.Broadcast("PLAY_KRAKEN_ANIMATION", KrakenBossAnimation.BossOutro);
			StartCoroutine(Destroy());
		}

		void GameOverHit(GameOverReason reason)
		{
			// When the game ends, only the audio tied to this boss object is stopped.
			Messenger.Broadcast("STOP_AUDIO", gameObject);
		}

		IEnumerator Destroy()
		{
			// The defeat effect, listener removal and scoring happen three seconds after the outro
			// starts.
			yield return new WaitForSeconds(3f);
			Messenger.Broadcast("PLAY_EFFECT", EffectType.BossDefeatEffect, transform.position);
			Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossRemoved);
			Messenger.Broadcast("DESTROY_ALL_ENEMY_PROJECTILES");
			Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
			Messenger.RemoveListener("BOSS_STATE_CHANGE", StateChange);
			Messenger.RemoveListener("BOSS_PLAYER_HIT_PROJECTILE", PlayerHitKrakenBossProjectile);
			Messenger.RemoveListener("BOSS_PROJECTILE_HIT", KrakenBossProjectileHit);
			Messenger.RemoveListener("BOSS_PROJECTILE_MISS", KrakenBossProjectileMiss);
			Messenger.RemoveListener<KrakenBossAnimation>("PLAY_KRAKEN_ANIMATION", PlayAnimation);
			Messenger.RemoveListener<GameOverReason>("GAME_OVER_HIT", GameOverHit);
			Messenger.RemoveListener("BOSS_EXPLODING_BARREL_MISS", BossMiss);
			Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorHit);
			HitAndScore();
		}
	}
}
