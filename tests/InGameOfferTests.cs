/*
 * Starts a run, opens each offer screen by broadcasting the message the game sends, taps through
 * it and checks currencies, ownership and what was paid. Every PAUSE_GAME and START_COUNTDOWN sent
 * after the start is recorded in order, so a test can check that each screen paused the game and
 * resumed it with a countdown. A Tencent payment prints an unpaid line and changes nothing until
 * TencentPlugin.PayForTest is called; after that, answering OK completes the purchase. The
 * rate-app tests work through lastDisplayRateApp in permanent data rather than the screen, because
 * this build does not show the prompt after a game over.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// What a run sells and asks: the double coins offer after a game over, the in-game shops with
	/// their not-enough screens, the power-up prompt, the rate-app prompt and the splat screen.
	/// </summary>
	public class InGameOfferTests : GameSceneRun
	{
		/// <summary>
		/// Kept in order so the full message sequences can be compared.
		/// </summary>
		private readonly List<string> sent = new List<string>();

		/// <summary>Into the run's intro; the pauses and the resuming countdowns that the screens ask
		/// for are kept.</summary>
		private void StartRunAndListen()
		{
			StartRun();
			foreach (string message in new[] { "PAUSE_GAME", "START_COUNTDOWN" })
			{
				// Each iteration's message is captured separately by the foreach variable, so each
				// listener records its own name.
				Messenger.AddListener(message, () => sent.Add(message));
			}
		}

		[Fact]
		public void DoubleCoinsAreOfferedOnTheThirdGameOverAndByItsButtonAndOnlyAPaidPurchaseDoublesCoins()
		{
			StartRunAndListen();
			// With the session count at 3, the screen comes after the game over screen, between
			// 0.5 and 1.1 seconds later.
			Build<GameStateModel>().gameSessionsSinceUpdate = 3;
			Messenger.Broadcast("GAME_OVER_SCREEN");
			Do("wait 0.5");
			Assert.False(Shown("doubleCoinsScreen"));
			Do("wait 0.6");
			Assert.True(Shown("doubleCoinsScreen"));
			// The cost is thirty yuan, written with the U+00A5 sign.
			Assert.Equal("\u00a530", Label("doubleCoinCost"));

			Do("tap buyDoubleCoinsButton", "wait 0.1");
			// Unpaid, the purchase prints its line and leaves double coins off.
			Assert.Contains("tencent: pay for DoubleCoins, unpaid", printed);
			Assert.False(Build<CoinsModel>().doubleCoins);
			Do("tap backButton", "wait 0.1");
			Assert.False(Shown("doubleCoinsScreen"));
			Do("tap doubleCoinsButton", "wait 0.1");
			Assert.True(Shown("doubleCoinsScreen"));

			TencentPlugin.PayForTest();
			Do("tap buyDoubleCoinsButton", "wait 0.1", "answer OK", "wait 0.1");
			Assert.True(Build<CoinsModel>().doubleCoins);
			Assert.False(Shown("doubleCoinsScreen"));

			Do("wait 16");
			int coins = Build<CoinsModel>().playerCoins;
			Create(ActorType.Static, -4f, -3f);
			Do("tap EnemyStatic", "wait 0.5", "tap SmallCoin", "wait 0.1");
			// With double coins on, the small coin adds 2.
			Assert.Equal(coins + 2, Build<CoinsModel>().playerCoins);
		}

		[Fact]
		public void InGameShopsPauseTakeCoinsOrRubiesAndResumeWithACountdown()
		{
			StartRunAndListen();
			Do("wait 16");
			// The 2500 coins cover the 2000 area skip and the 500 upgrade; the 30 rubies cover the
			// cutlass.
			Build<CoinsModel>().IncreasePlayerCoinsNotSession(2500);
			Build<PremiumCurrencyModel>().IncreasePlayerPremiumCurrency(30);
			int coins = Build<CoinsModel>().playerCoins;
			int rubies = Build<PremiumCurrencyModel>().playerPremiumCurrency;

			Messenger.Broadcast("BUY_POWER_UP_SCREEN", PowerUpSingleUse.AreaSkip);
			Do("wait 0.1");
			Assert.Equal("2000", Label("costText"));
			Do("tap buyButton", "wait 0.1");
			Assert.Equal(1, Build<PowerUpSingleUseModel>().GetSingleUseAmount(PowerUpSingleUse.AreaSkip));
			Assert.False(Shown("buyPowerUpInGameScreen"));

			Messenger.Broadcast("UPGRADE_POWER_UP_IN_GAME", PowerUp.CoinMagnet);
			Do("wait 0.1", "tap buyButton", "wait 0.1");
			Assert.Equal(PowerUpUpgrade.Grade1, Build<PowerUpUpgradeModel>().GetPowerUpUpgrade(PowerUp.CoinMagnet));
			Do("tap closeButton", "wait 0.1");
			Assert.False(Shown("upgradePowerUpInGameScreen"));

			Build<IPermanentDataService>().chestSplatCount = 8;
			// Starting from a count of 8, the first splat does not open the cutlass offer and the
			// second does; a start of 9 opens it with one splat.
			Messenger.Broadcast("CHEST_SPLAT");
			Assert.False(Shown("buyCutlassGameScreen"));
			Messenger.Broadcast("CHEST_SPLAT");
			Do("wait 0.1", "tap buyButton", "wait 0.1");
			Assert.Equal(PlayerCutlassType.Telescope, Build<PlayerModel>().playerCutlass.type);
			Assert.True(Build<PlayerCutlassModel>().DoesOwnCutlass(PlayerCutlassType.Telescope));
			Assert.False(Shown("buyCutlassGameScreen"));

			Assert.Equal(coins - 2000 - 500, Build<CoinsModel>().playerCoins);
			Assert.Equal(rubies - 30, Build<PremiumCurrencyModel>().playerPremiumCurrency);
			// Each of the three shops paused the game once and resumed it once with a countdown.
			Assert.Equal(new[] { "PAUSE_GAME", "START_COUNTDOWN", "PAUSE_GAME", "START_COUNTDOWN", "PAUSE_GAME", "START_COUNTDOWN" }, sent);
		}

		[Fact]
		public void TooLittleMoneyOpensTheNotEnoughScreenWhichLeadsBackOrToTheStore()
		{
			StartRunAndListen();
			Do("wait 16");
			// No coins were added, so the 2000-coin area skip cannot be bought.
			Messenger.Broadcast("BUY_POWER_UP_SCREEN", PowerUpSingleUse.AreaSkip);
			Do("wait 0.1", "tap buyButton", "wait 0.1");
			Assert.True(Shown("notEnoughCoinsScreen"));
			Assert.False(Shown("buyPowerUpInGameScreen"));
			Do("tap backButton", "wait 0.1");
			Assert.False(Shown("notEnoughCoinsScreen"));
			// Back returns to the area skip screen, titled "Head Start".
			Assert.Equal("Head Start", Label("powerUpName"));
			Do("tap closeButton", "wait 0.1");

			Build<IPermanentDataService>().chestSplatCount = 9;
			Messenger.Broadcast("CHEST_SPLAT");
			Do("wait 0.1", "tap buyButton", "wait 0.1");
			Assert.True(Shown("notEnoughRubiesScreen"));
			Do("tap backButton", "wait 0.1");
			Assert.True(Shown("buyCutlassGameScreen"));
			Assert.False(Shown("notEnoughRubiesScreen"));

			Do("tap buyButton", "wait 0.1", "tap bagOfRubies", "wait 0.1");
			Assert.Contains("tencent: pay for BagOfRubies, unpaid", printed);
			TencentPlugin.PayForTest();
			int rubies = Build<PremiumCurrencyModel>().playerPremiumCurrency;
			Do("tap bagOfRubies", "wait 0.1", "answer OK", "wait 0.1");
			// The bag adds 35 rubies and leads back to the cutlass offer without buying the
			// cutlass.
			Assert.Equal(rubies + 35, Build<PremiumCurrencyModel>().playerPremiumCurrency);
			Assert.False(Shown("notEnoughRubiesScreen"));
			Assert.True(Shown("buyCutlassGameScreen"));
			Assert.False(Build<PlayerCutlassModel>().DoesOwnCutlass(PlayerCutlassType.Telescope));
		}

		[Fact]
		public void ThePowerUpPromptShowsTheOwnedBoostsAndStartsTheRunWithTheChosenOne()
		{
			StartRunAndListen();
			Build<PowerUpSingleUseModel>().IncreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus, 2);
			Messenger.Broadcast("POWER_UP_PROMPT_SCREEN");
			Do("wait 0.1");
			Assert.Equal("Power Ups", Label("titleText"));
			Assert.Equal("500", Label("currencyText"));
			Assert.Equal("2", Label("bonusAmountText"));
			// Boosts not owned show an add-more button in place of a count.
			Assert.True(Shown("skipAreaAddMore"));
			Assert.False(Shown("skipAreaAmountText"));
			Assert.True(Shown("cutlassAddMore"));

			// Tapping a boost that is not owned opens its buy screen and closes the prompt.
			Do("tap skipAreaButton", "wait 0.1");
			Assert.False(Shown("powerUpPromptScreen"));
			Assert.Equal("Head Start", Label("powerUpName"));
			Do("tap closeButton", "wait 0.1");

			Messenger.Broadcast("POWER_UP_PROMPT_SCREEN");
			Do("wait 0.1", "tap bonusButton", "wait 0.1");
			Assert.False(Shown("powerUpPromptScreen"));
			Assert.Equal(1, Build<PowerUpSingleUseModel>().GetSingleUseAmount(PowerUpSingleUse.ScoreBonus));
			Assert.Equal(6, Build<ScoreModel>().GetScoreBoosterForSession());
			// The first prompt pauses, the buy screen opened from it pauses again, and closing it
			// resumes; the second prompt pauses, and choosing the bonus resumes.
			Assert.Equal(new[] { "PAUSE_GAME", "PAUSE_GAME", "START_COUNTDOWN", "PAUSE_GAME", "START_COUNTDOWN" }, sent);
		}

		/// <summary>A game over, as the end of a run shows it.</summary>
		private void GameOver()
		{
			Messenger.Broadcast("GAME_OVER_SCREEN");
			Do("wait 0.1");
		}

		/// <summary>
		/// This build runs on Tencent, where the prompt is never shown; the back-off it would show by
		/// is kept all the same: a game over after two days since the last showing counts as one.
		/// </summary>
		[Fact]
		public void TheRateAppPromptWaitsTwoDaysBetweenShowings()
		{
			StartRunAndListen();
			IPermanentDataService data = Build<IPermanentDataService>();
			// Times are in seconds, so 47 * 3600 is 47 hours and the ranges allow a few seconds to
			// pass.
			int now = Util.Time.TimeRemaining.CurrentTime();
			GameOver();
			Assert.InRange(data.lastDisplayRateApp, now, now + 5);
			Assert.False(Shown("rateAppScreen"));

			data.lastDisplayRateApp = now - 47 * 3600;
			GameOver();
			// Forty-seven hours since the last showing is too soon, so the stamp is unchanged;
			// forty-eight hours counts and restamps it.
			Assert.Equal(now - 47 * 3600, data.lastDisplayRateApp);
			data.lastDisplayRateApp = now - 48 * 3600;
			GameOver();
			Assert.InRange(data.lastDisplayRateApp, now, now + 5);
		}

		/// <summary>The prompt as the other builds show it after a game over.</summary>
		[Fact]
		public void TheRateAppPromptClosesForLaterAndNeverStopsItForGood()
		{
			StartRunAndListen();
			Messenger.Broadcast("RATE_APP_SHOW");
			Do("wait 0.1");
			Assert.True(Shown("rateAppScreen"));
			Do("tap laterButton", "wait 0.1");
			Assert.False(Shown("rateAppScreen"));
			// Later keeps the prompt enabled, while never turns it off.
			Assert.True(Build<RateAppModel>().rateApp);

			Messenger.Broadcast("RATE_APP_SHOW");
			Do("wait 0.1", "tap neverButton", "wait 0.1");
			Assert.False(Shown("rateAppScreen"));
			Assert.False(Build<RateAppModel>().rateApp);
			IPermanentDataService data = Build<IPermanentDataService>();
			data.lastDisplayRateApp = 0;
			GameOver();
			// Once never is chosen, a game over no longer stamps a showing.
			Assert.Equal(0, data.lastDisplayRateApp);
		}

		[Fact]
		public void TheSplatScreenShowsInItsColourAndHidesAgain()
		{
			StartRunAndListen();
			Messenger.Broadcast("SPLAT_SCREEN_ORANGE");
			Do("wait 0.1");
			Assert.True(Shown("orangeSplatScreen"));
			Assert.False(Shown("greenSplatScreen"));
			Messenger.Broadcast("SPLAT_SCREEN_GREEN");
			Do("wait 0.1");
			Assert.True(Shown("greenSplatScreen"));
			Assert.False(Shown("orangeSplatScreen"));
			Do("wait 2.5");
			// About two and a half seconds later the splat screen has hidden itself.
			Assert.False(Shown("splatScreen"));
		}
	}
}
