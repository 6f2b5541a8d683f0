/*
 * These tests check how a run's actors react to taps, explosions, enemy shots, area clean-ups and
 * area skips. Each test first carries a run into Area2 with StartRunInTheFirstArea. It may then
 * place more actors with Create, given an x and a z, and listens on Messenger to record the
 * broadcasts it expects. It moves game time forward with Do("wait …") and checks the results:
 * whether objects are active, the score, the kills and the coins dropped. A destroyed actor is
 * deactivated and moved under ObjectPoolContainer, not deleted.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ActorTests : GameSceneRun
	{
		/// <summary>Through the intro and the warp into the run's first area, Area2: a thrower, a
		/// cannon and a mage, come alive once the camera has arrived.</summary>
		private GameObject StartRunInTheFirstArea()
		{
			StartRun();
			// Sixteen seconds of game time cover the intro and the warp. If that timing changes,
			// the area-name check below is the first to fail.
			Do("wait 16");
			GameObject area = Build<IGenerateAreaModel>().currentArea.gameObject;
			Assert.Equal("Area2", area.name);
			return area;
		}

		/// <summary>The coins that actors dropped in the area.</summary>
		private static int Coins(GameObject area)
		{
			// The false argument skips inactive children, so coins already returned to the pool
			// are not counted.
			return area.GetComponentsInChildren<CoinTouchObject>(false).Count(coin => coin.coinType == CoinType.Small);
		}

		[Fact]
		public void TappingAnEnemyThrowsAtItAndTheHitDestroysItForScoreAndACoin()
		{
			GameObject area = StartRunInTheFirstArea();
			GameObject enemy = Create(ActorType.Static, -4f, -3f);
			List<GameObject> targeted = new List<GameObject>();
			Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", t => targeted.Add(t.actor));
			// The score is read before the tap, so the checks below look only at the change the
			// kill adds.
			int score = Build<ScoreModel>().score;

			Do("tap EnemyStatic");
			Assert.Equal(new[] { enemy }, targeted);
			// The tap only targets and throws; the enemy is still active until the thrown hit
			// lands within the next half second.
			Assert.True(enemy.activeSelf);
			Do("wait 0.5");
			Assert.False(enemy.activeSelf);
			Assert.Equal("ObjectPoolContainer", enemy.transform.parent.name);
			Assert.Equal(score + 1, Build<ScoreModel>().score);
			Assert.Equal(1, Build<AreaModel>().areaCurrentKills);
			Assert.Equal(1, Coins(area));
			// The hierarchy dump is checked with carriage returns removed so it matches on any
			// line-ending convention, showing the area is still in place under Areas/NormalAreas.
			Assert.Contains("Areas\n  NormalAreas\n  Area2\n", Host.GameHost.Show().Replace("\r", ""));
		}

		[Fact]
		public void EnemiesTakeTheHitsTheirKindNeedsAndSmashablesBreakAtOnce()
		{
			StartRunInTheFirstArea();
			GameObject twoHits = Create(ActorType.StaticDoubleHit, -4f, -3f);
			GameObject threeHits = Create(ActorType.StaticThreeHit, 4f, -3f);
			GameObject crate = Create(ActorType.Crate, -3f, -2f);
			GameObject chest = Create(ActorType.TreasureChest, 3f, -2f);
			// Each pass hits each enemy once. After hit 1 both are active, after hit 2 only the
			// three-hit enemy is left, and after hit 3 neither is.
			for (int hit = 1; hit <= 3; hit++)
			{
				Do("tap EnemyStaticDouble", "tap EnemyStaticThreeHit", "wait 0.5");
				Assert.Equal(hit < 2, twoHits.activeSelf);
				Assert.Equal(hit < 3, threeHits.activeSelf);
			}
			Do("tap SmashableCrate", "tap TreasureChest", "wait 0.5");
			Assert.False(crate.activeSelf);
			Assert.False(chest.activeSelf);
		}

		[Fact]
		public void AnExplodingBarrelHitsTheActorsLessThanTwoFromIt()
		{
			StartRunInTheFirstArea();
			// Create puts y at 0, so the barrel sits at (3, 0, -2), the explosion point asserted
			// below.
			Create(ActorType.ExploadableBarrel, 3f, -2f);
			// This enemy is at distance √2 ≈ 1.41 from the barrel, so the blast destroys it.
			Create(ActorType.Static, 4f, -3f);
			// The crate is exactly 2 from the barrel, which is not less than 2, so it is left
			// standing and is missing from the destroyed list.
			Create(ActorType.Crate, 1f, -2f);
			List<Vector3> explosions = new List<Vector3>();
			Messenger.AddListener<Vector3>("EXPLODING_HIT", explosions.Add);
			List<ActorType> destroyed = new List<ActorType>();
			Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", destroyed.Add);

			Do("tap ExplodingBarrel", "wait 0.5");
			Assert.Equal(new[] { new Vector3(3f, 0f, -2f) }, explosions);
			Assert.Equal(new[] { ActorType.ExploadableBarrel, ActorType.Static }, destroyed);
		}

		[Fact]
		public void TheCannonFiresAtThePlayerATouchDestroysTheProjectileAndOneThatArrivesHitsThePlayer()
		{
			StartRunInTheFirstArea();
			EnemyProjectilesModel projectiles = Build<EnemyProjectilesModel>();
			List<GameOverReason> hits = new List<GameOverReason>();
			Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", hits.Add);
			// Two seconds give the area's cannon time to fire its first coconut.
			Do("wait 2");
			Assert.Contains(projectiles.GetAllProjectiles(), p => p.name == "Coconut" && p.activeSelf);
			GameObject coconut = projectiles.GetAllProjectiles().First(p => p.name == "Coconut");

			Do("tap Coconut");
			Assert.False(coconut.activeSelf);
			Assert.False(projectiles.IsEnemyProjectile(coconut));
			Assert.Empty(hits);

			// No coconut is touched in these four seconds, so one reaches the player; the hit also
			// switches touch input off.
			Do("wait 4");
			Assert.Equal(GameOverReason.Projectile, hits.First());
			Assert.False(Build<TouchManager>().allowTouch);
		}

		[Fact]
		public void TouchingABombEndsTheRunAndAShieldIsOnlyTargetedWhenItIsDown()
		{
			StartRunInTheFirstArea();
			List<GameOverReason> hits = new List<GameOverReason>();
			Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", hits.Add);
			List<GameObject> targeted = new List<GameObject>();
			Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", t => targeted.Add(t.actor));
			GameObject shield = Create(ActorType.Shield, -4f, -3f);
			// With its shield up the enemy is not targeted at all, and half a second later it is
			// still active.
			Do("tap EnemyStaticShield", "wait 0.5");
			Assert.Empty(targeted);
			Assert.True(shield.activeSelf);

			Create(ActorType.Bomb, 4f, -3f);
			Do("tap Bomb");
			Assert.Equal(new[] { GameOverReason.Bomb }, hits);
		}

		[Fact]
		public void AreaCleanUpRemovesTheActorsAndProjectilesAndDropsCoinsOnlyWhenAllowed()
		{
			GameObject area = StartRunInTheFirstArea();
			Do("wait 2");
			EnemyProjectilesModel projectiles = Build<EnemyProjectilesModel>();
			GameObject coconut = projectiles.GetAllProjectiles().First();
			GameObject mage = Engine.Find("EnemyProjectileMage");

			// Clean-up with coins refused removes the mage and the live projectiles but leaves no
			// coin.
			Messenger.Broadcast("CLEAN_UP_AREA", AllowDropCoins.FALSE);
			Do("wait 0.1");
			Assert.False(mage.activeSelf);
			Assert.False(coconut.activeSelf);
			Assert.True(projectiles.ProjectilesEmpty());
			Assert.Equal(0, Coins(area));

			// Coins are at 0 here, so the single coin checked below comes only from this second
			// half.
			Create(ActorType.Static, -4f, -3f);
			Create(ActorType.Static, 4f, -3f);
			Do("tap EnemyStatic", "wait 0.1");
			Messenger.Broadcast("CLEAN_UP_AREA", AllowDropCoins.TRUE);
			Do("wait 0.5");
			Assert.Equal(1, Coins(area));
			Assert.Null(Engine.Find("EnemyStatic"));
		}

		[Fact]
		public void AnAreaSkipDestroysEveryActorForItsScore()
		{
			StartRunInTheFirstArea();
			int score = Build<ScoreModel>().score;
			Messenger.Broadcast("AREA_SKIP_REMOVE_ALL_ACTORS");
			Do("wait 0.1");
			Assert.Null(Engine.Find("EnemyProjectile"));
			Assert.Null(Engine.Find("EnemyCannon"));
			Assert.Null(Engine.Find("EnemyProjectileMage"));
			// Three score awards for the three actors the area starts with add 18 in all to the
			// score read beforehand.
			Assert.Equal(score + 4 + 4 + 10, Build<ScoreModel>().score);
		}
	}
}
