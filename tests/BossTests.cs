using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A run of the program on from its first area to one of the special areas that come at their
	/// counts.
	/// </summary>
	public abstract class SpecialAreaRun : GameSceneRun
	{
		/// <summary>From the start through the warp into the run's first area, the run's music
		/// playing as the countdown starts it.</summary>
		protected IGenerateAreaModel StartRunInTheFirstArea()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			Do("tap groundTemplateButton2", "wait 5");
			return areas;
		}

		/// <summary>Ends the current area with the kills it needs, the next area being the given
		/// count, and arrives there.</summary>
		protected void MoveOnToArea(IGenerateAreaModel areas, int count)
		{
			areas.areaCounter = count - 1;
			AreaModel area = Build<AreaModel>();
			while (area.areaCurrentKills < area.killsNeededToEndArea)
			{
				Messenger.Broadcast("ENEMY_DESTROYED");
			}
			Do("wait 3.6");
			Assert.Equal(count, areas.areaCounter);
		}

		/// <summary>The text of a label of the game's screens, shown or not.</summary>
		protected static string Label(string screen, string label)
		{
			return Engine.Find(screen).GetComponentsInChildren<UILabel>(true).First(l => l.name == label).text;
		}

		/// <summary>The messages of that name from now on.</summary>
		protected List<T> Heard<T>(string message)
		{
			List<T> heard = new List<T>();
			Messenger.AddListener<T>(message, heard.Add);
			return heard;
		}

		protected List<T> Heard<T, U>(string message)
		{
			List<T> heard = new List<T>();
			Messenger.AddListener<T, U>(message, (first, second) => heard.Add(first));
			return heard;
		}

		/// <summary>The times a message without arguments is heard from now on.</summary>
		protected List<float> Heard(string message)
		{
			List<float> heard = new List<float>();
			Messenger.AddListener(message, () => heard.Add(Time.time));
			return heard;
		}
	}

	public class BossTests : SpecialAreaRun
	{
		/// <summary>Into the boss's area, at its count while the boss's ground templates are the
		/// run's, and through the zoom on the boss; the states the boss goes through are recorded.</summary>
		private List<int> StartRunAtTheBoss(GroundTemplates groundTemplates, int bossAtArea, Func<int> bossState, string bossArea)
		{
			IGenerateAreaModel areas = StartRunInTheFirstArea();
			Build<GroundTemplatesModel>().groundTemplates = groundTemplates;
			List<int> states = new List<int>();
			Messenger.AddListener("BOSS_STATE_CHANGE", () => states.Add(bossState()));
			float cameraY = Camera.main.transform.position.y;
			MoveOnToArea(areas, bossAtArea);
			Assert.Equal(bossArea, areas.currentArea.name);
			Do("wait 0.6");
			Assert.NotEqual(cameraY, Camera.main.transform.position.y);
			Assert.Equal("Boss Battle!", Label("bossBannerPopUp", "title"));
			Do("wait 3");
			Assert.Equal(cameraY, Camera.main.transform.position.y);
			return states;
		}

		/// <summary>Touches the boss's shots as they come at the player, the boss's own shot last,
		/// while the condition holds.</summary>
		private void ReturnShotsWhile(Func<bool> condition, bool missTheBossShot = false)
		{
			Transform area = Build<IGenerateAreaModel>().currentArea;
			for (int i = 0; i < 200 && condition(); i++)
			{
				GameObject shot = Engine.Find("CoconutBossProjectile") ?? (missTheBossShot ? null : Engine.Find("CannonBossProjectile"));
				if (shot != null && shot.transform.position.z < area.position.z)
				{
					Do("tap " + shot.name);
				}
				Do("wait 0.15");
			}
		}

		/// <summary>Each phase's shots sent back, then each attack's barrels and cannons broken.</summary>
		private void BeatTheBoss(Func<int> bossState, params string[] attack)
		{
			for (int phase = 0; phase < 3; phase++)
			{
				ReturnShotsWhile(() => bossState() == 2 * phase);
				Assert.Equal(2 * phase + 1, bossState());
				foreach (string target in attack)
				{
					Do("tap " + target, "wait 0.6");
				}
				Do("wait 3");
			}
		}

		[Fact]
		public void TheCannonBossGoesThroughItsPhasesAndBeatenPaysOutAndTheRunMovesOn()
		{
			List<int> states = StartRunAtTheBoss(GroundTemplates.MermaidLagoon, 24, () => (int)Build<CannonBossModel>().state, "CannonBossArea");
			CannonBossModel boss = Build<CannonBossModel>();
			Assert.Equal("Cannon Boss", Label("bossBannerPopUp", "bossName"));
			List<EnemyProjectileType> shots = Heard<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE");
			int score = Build<ScoreModel>().score;
			List<Vector3> coins = Heard<Vector3>("COIN_TO_CREATE");

			BeatTheBoss(() => (int)boss.state, "ExplodingBarrel", "ExplodingBarrel", "middleCannon", "leftCannon");
			Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6 }, states);
			Assert.Equal(3, shots.Count(shot => shot == EnemyProjectileType.CannonBoss));
			Assert.Contains(EnemyProjectileType.CoconutBossLeft, shots);
			Assert.Equal("Boss Defeated!", Label("bossBannerPopUp", "title"));
			Do("wait 3");
			Assert.Null(Engine.Find("CannonBoss"));
			Assert.True(Build<ScoreModel>().score >= score + 500);
			Assert.Single(coins);
			Do("wait 3");
			Assert.NotEqual("CannonBossArea", Build<IGenerateAreaModel>().currentArea.name);
		}

		[Fact]
		public void TheKrakenFiresItsCannonsThroughItsFourStatesAndIsBeatenByFourHitsAnAttack()
		{
			List<int> states = StartRunAtTheBoss(GroundTemplates.GhostShip, 12, () => (int)Build<KrakenBossModel>().state, "KrakenBossArea");
			KrakenBossModel boss = Build<KrakenBossModel>();
			Assert.Equal("The Kraken", Label("bossBannerPopUp", "bossName"));
			List<EnemyProjectileType> fired = Heard<EnemyProjectileType>("KRAKEN_FIRE_PROJECTILE");
			List<EnemyProjectileType> shots = Heard<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE");

			BeatTheBoss(() => (int)boss.state, "ExplodingBarrel", "ExplodingBarrel");
			Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6 }, states);
			Assert.Equal(3 * (2 + 3 + 4), fired.Count);
			Assert.Equal(fired.Count, shots.Count);
			Assert.Equal(3, shots.Count(shot => shot == EnemyProjectileType.KrakenBoss));
			Do("wait 3");
			Assert.Null(Engine.Find("KrakenBoss"));
			Do("wait 3");
			Assert.NotEqual("KrakenBossArea", Build<IGenerateAreaModel>().currentArea.name);
		}

		[Fact]
		public void ABossShotTouchedAsItLeavesTheCannonGoesBackToTheBoss()
		{
			StartRunAtTheBoss(GroundTemplates.MermaidLagoon, 24, () => (int)Build<CannonBossModel>().state, "CannonBossArea");
			List<float> hits = Heard("BOSS_PROJECTILE_HIT");
			Transform area = Build<IGenerateAreaModel>().currentArea;
			for (int i = 0; i < 1000 && Engine.Find("CannonBossProjectile") == null; i++)
			{
				GameObject coconut = Engine.Find("CoconutBossProjectile");
				if (coconut != null && coconut.transform.position.z < area.position.z) Do("tap " + coconut.name);
				Do("wait 0.02");
			}
			Do("tap CannonBossProjectile", "wait 1");
			Assert.Single(hits);
			Assert.Equal(CannonBossState.FirstAttackBoss, Build<CannonBossModel>().state);
		}

		[Fact]
		public void AnAttackOutOfTimeSendsTheBossBackToItsPhaseAndAMissedShotStartsTheVolleyAgain()
		{
			StartRunAtTheBoss(GroundTemplates.MermaidLagoon, 24, () => (int)Build<CannonBossModel>().state, "CannonBossArea");
			CannonBossModel boss = Build<CannonBossModel>();
			ReturnShotsWhile(() => boss.state == CannonBossState.FirstPhase);
			Assert.Equal(CannonBossState.FirstAttackBoss, boss.state);
			Assert.True(Engine.Find("dazedStars").activeSelf);
			GameObject popUpPanel = Engine.Find("popUpPanel");
			Assert.Contains(popUpPanel.GetComponentsInChildren<UISprite>(false), sprite => sprite.name == "Hand");
			Assert.Equal("5 x Explosive Barrel left to hit!", Label("bossBannerComboPopUp", "title"));

			Do("tap ExplodingBarrel", "wait 0.6");
			Assert.Equal("3 x Explosive Barrel left to hit!", Label("bossBannerComboPopUp", "title"));
			Do("wait 9.5");
			Assert.Equal(CannonBossState.FirstPhase, boss.state);
			Assert.Null(Engine.Find("dazedStars"));
			Assert.DoesNotContain(popUpPanel.GetComponentsInChildren<UISprite>(false), sprite => sprite.name == "Hand");

			List<EnemyProjectileType> shots = Heard<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE");
			List<float> missed = Heard("BOSS_PROJECTILE_MISS");
			ReturnShotsWhile(() => missed.Count == 0, missTheBossShot: true);
			Assert.Equal(CannonBossState.FirstPhase, boss.state);
			Do("wait 0.1", "tap continueButton", "wait 3.5");
			shots.Clear();
			Do("wait 3");
			Assert.Equal(3, shots.Count);
		}
	}
}
