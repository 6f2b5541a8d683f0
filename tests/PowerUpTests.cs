/*
 * Checks power-ups during a run, mostly in the quiet Area1 of QuietRun, where no kill count ends
 * the area. Effects are read from PowerUpModel, the stock models and the text of the host's show
 * command, which names the HUD widgets and the weapon models the player holds. Power-ups are taken
 * either by tapping their object or by broadcasting POWER_UP_COLLECTED, and waits measure when
 * they run out.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class PowerUpTests : QuietRun
	{
		[Fact]
		public void APowerUpInTheAreaIsCollectedByATouchShowsOnTheHudAndEndsAfterItsTime()
		{
			StartQuietRun();
			PowerUpModel powerUps = Build<PowerUpModel>();
			// The coin magnet is the power-up lying in the quiet area.
			Do("tap PowerUpCoinMagnet");
			Assert.Equal(PowerUpInUse.InUse, powerUps.coinMagnet);
			string hud = Shown();
			Assert.Contains("powerUpActive: \"" + Localization.instance.Get("goalsScreenCoinMagnet") + "\"", hud);
			Assert.Contains("iconUI [Powerup_CoinMagnet]", hud);
			Assert.Contains("barUI (width 100)", hud);
			Do("wait 0.1");
			Assert.Null(Engine.Find("PowerUpCoinMagnet"));

			// Five seconds on, the bar's width must begin with 4, so it has shrunk from the full
			// 100.
			Do("wait 5");
			Assert.Contains("barUI (width 4", Shown());
			// After 10.1 seconds in all, the magnet has ended and its icon is gone.
			Do("wait 5");
			Assert.Equal(PowerUpInUse.NotInUse, powerUps.coinMagnet);
			Assert.DoesNotContain("iconUI", Shown());
		}

		[Fact]
		public void ATimedPowerUpRunsTwoSecondsLongerForEachUpgradeGradeButTheCutlassDoesNot()
		{
			StartQuietRun();
			PowerUpModel powerUps = Build<PowerUpModel>();
			PowerUpUpgradeModel upgrades = Build<PowerUpUpgradeModel>();
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.Mulitplier);
			// Without upgrades, the multiplier lasts 10 seconds.
			Assert.Equal(10, powerUps.powerUpLengthInSeconds);
			Do("wait 10.1");
			Assert.Equal(PowerUpInUse.NotInUse, powerUps.multiplier);

			upgrades.SetPowerUpUpgrade(PowerUp.Multiplier, PowerUpUpgrade.Grade3);
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.Mulitplier);
			// Grade 3 adds 3 times 2 seconds, so 10 + 6 = 16. Both sides are checked: the power-up
			// is still on at 15.9 seconds and off at 16.1.
			Assert.Equal(16, powerUps.powerUpLengthInSeconds);
			Do("wait 15.9");
			Assert.Equal(PowerUpInUse.InUse, powerUps.multiplier);
			Do("wait 0.2");
			Assert.Equal(PowerUpInUse.NotInUse, powerUps.multiplier);

			upgrades.SetPowerUpUpgrade(PowerUp.Cutlas, PowerUpUpgrade.Grade6);
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.Cutlass);
			// The cutlass at grade 6 lasts 20 seconds, not the 10 + 12 = 22 that the two-second
			// rule would give.
			Assert.Equal(20, powerUps.powerUpLengthInSeconds);
		}

		[Fact]
		public void BombThrowsHitTheActorsAroundOneHitThrowsFellAnyEnemyAndTheHammerSmashesBombs()
		{
			StartQuietRun();
			List<ActorType> destroyed = new List<ActorType>();
			Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", destroyed.Add);
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.PlayerProjectileBomb);
			// The crate and the static actor stand one unit apart in both x and z, and both are
			// expected to go. The baboon stands 8 units off and must survive.
			Vector3 crate = Create(ActorType.Crate, -4f, -3f).transform.position;
			Create(ActorType.Static, -3f, -2f);
			GameObject far = Create(ActorType.Baboon, 4f, -3f);
			Do("wait 0.1");
			Assert.Contains("pistolCork\n      CH_HER_Bomb(Clone)\n", Shown());
			Do("tap SmashableCrate", "wait 0.5");
			// Tapping the crate throws a bomb that destroys the crate and then the static actor
			// near it, in that order.
			Assert.Equal(new[] { ActorType.Crate, ActorType.Static }, destroyed);
			// The player turned to the crate it threw at.
			Transform player = Build<PlayerModel>().playerInGame.transform;
			// Atan2 of the x and z offsets, turned into degrees, gives the heading. Adding 360
			// brings it into the 0 to 360 range of eulerAngles, and the comparison holds to 3
			// decimal places.
			double toCrate = System.Math.Atan2(crate.x - player.position.x, crate.z - player.position.z) * 180 / System.Math.PI;
			Assert.Equal(toCrate + 360, player.eulerAngles.y, 3);
			Assert.True(far.activeSelf);
			Do("wait 10");
			Assert.Contains("pistolCork\n      CH_HER_Cork(Clone)\n", Shown());

			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.EnemiesDieOnOneHit);
			GameObject threeHits = Create(ActorType.StaticThreeHit, 3f, -3f);
			Do("wait 0.1");
			Assert.Contains("pistolCork\n      CH_HER_Ball(Clone)\n", Shown());
			Do("tap EnemyStaticThreeHit", "wait 0.5");
			// While the power-up lasts, one tap fells the three-hit enemy. Once it has ended, a
			// two-hit enemy survives a tap.
			Assert.False(threeHits.activeSelf);
			Do("wait 10");
			GameObject twoHits = Create(ActorType.StaticDoubleHit, 3f, -3f);
			Do("tap EnemyStaticDouble", "wait 0.5");
			Assert.True(twoHits.activeSelf);

			List<GameOverReason> hits = new List<GameOverReason>();
			Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", hits.Add);
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.DestroyBombAndShield);
			GameObject bomb = Create(ActorType.Bomb, -1f, -3f);
			Do("wait 0.1");
			Assert.Contains("cutlassBody\n      CP_HER_Hammer(Clone)\n", Shown());
			// With the hammer, a tapped bomb is destroyed without any game-over hit.
			Do("tap Bomb", "wait 0.5");
			Assert.False(bomb.activeSelf);
			Assert.Empty(hits);
			Do("wait 10");
			Assert.Contains("cutlassBody\n      CP_HER_Cutlass_02(Clone)\n", Shown());
		}

		[Fact]
		public void BoostsBoughtBeforeTheRunAreOfferedAtItsStartAndLaterAndEachUseTakesOneFromTheStock()
		{
			// The set-up runs before the run starts, so the boosts bought there are offered at its
			// start.
			StartRun(() =>
			{
				PowerUpSingleUseModel bought = Build<PowerUpSingleUseModel>();
				bought.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip);
				bought.IncreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus);
				bought.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, 2);
				bought.IncreaseSingleUseAmount(PowerUpSingleUse.SlowDown);
				bought.IncreaseSingleUseAmount(PowerUpSingleUse.ClearArea);
			});
			PowerUpSingleUseModel stock = Build<PowerUpSingleUseModel>();
			string bar = Shown();
			Assert.Contains("areaSkipAmount: \"1\"", bar);
			Assert.Contains("scoreBonusAmount: \"1\"", bar);
			Do("tap scoreBonusButton");
			Assert.Equal(0, stock.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus));
			// After the score bonus, the multiplier reads 7 and that stock reads 0. The area skip
			// button is gone once the start is over.
			Assert.Equal(7, Build<ScoreModel>().GetScoreMultiplier());
			Assert.Null(Engine.Find("areaSkipButton"));

			IntoTheQuietArea();
			PowerUpModel powerUps = Build<PowerUpModel>();
			Assert.Contains("cutlassAmount: \"2\"", Shown());
			// Each use takes one from the stock of 2. The cutlass ends within its 20-second wait.
			Do("tap cutlassButton", "wait 0.1");
			Assert.Equal(1, stock.GetSingleUseAmount(PowerUpSingleUse.Cutlas));
			Assert.Equal(PowerUpInUse.InUse, powerUps.cutlass);
			Assert.Contains("cutlassAmount: \"1\"", Shown());
			Do("wait 20");
			Assert.Equal(PowerUpInUse.NotInUse, powerUps.cutlass);

			Do("tap slowDownButton", "wait 0.1");
			Assert.Equal(0, stock.GetSingleUseAmount(PowerUpSingleUse.SlowDown));
			// Slow down halves the time scale, and it is back to 1 by the end of the 30-second
			// wait.
			Assert.Equal(0.5f, Time.timeScale);
			Do("wait 30");
			Assert.Equal(1f, Time.timeScale);

			// Clear area removes the enemy and the barrel within 2 seconds, and its stock falls to
			// 0.
			Do("tap clearAreaButton", "wait 2");
			Assert.Equal(0, stock.GetSingleUseAmount(PowerUpSingleUse.ClearArea));
			Assert.Null(Engine.Find("EnemyStatic"));
			Assert.Null(Engine.Find("ExplodingBarrel"));
		}
	}
}
