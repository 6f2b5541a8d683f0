using System.Collections.Generic;
using System.Linq;
using Backend.Shared.Model;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// What a run offers beside its areas: the high score banner and the friends ticker on the HUD,
	/// the daily challenge's map pieces and slide puzzle, and the weekly challenge's tokens.
	/// </summary>
	public class RunChallengeTests : GameSceneRun
	{
		/// <summary>Through the intro and the warp into the run's first area.</summary>
		private void StartRunInTheFirstArea()
		{
			StartRun();
			Do("wait 16");
		}

		/// <summary>The next area carries that pick-up: the current area is finished, and the camera
		/// moves on to the new one.</summary>
		private void NextAreaCarries(InGamePowerUpType pickUp)
		{
			Build<PowerUpModel>().nextAreaPowerUp = pickUp;
			Messenger.Broadcast("ENEMY_DESTROYED");
			Messenger.Broadcast("ENEMY_DESTROYED");
			Do("wait 5");
		}

		[Fact]
		public void BeatingTheBestScoreShowsTheBannerAndTheTickerChasesTheNextFriend()
		{
			StartRunInTheFirstArea();
			Build<IPermanentDataService>().bestScore = 2;
			LeaderboardModel board = Build<LeaderboardModel>();
			board.userId = "me";
			board.leaderBoardData = new List<LeaderBoardData>
			{
				new LeaderBoardData { id = "anne", name = "Anne", score = 10 },
				new LeaderBoardData { id = "ben", name = "Ben", score = 3 },
				new LeaderBoardData { id = "me", name = "Me", score = 1, currentUser = true }
			};
			Messenger.Broadcast("LEADERBOARD_LOADED");
			Do("wait 0.1");
			Assert.Equal("Ben", Label("nameText"));

			List<string> music = new List<string>();
			Messenger.AddListener("PLAY_COIN_RUSH_MUSIC", () => music.Add("coin rush"));
			Messenger.AddListener("PLAY_GAME_MUSIC", () => music.Add("game"));
			// The area stays for the four kills; each pirate stands clear of the others and of the
			// coins they drop.
			Build<AreaModel>().killsNeededToEndArea = 5;
			float[] places = { -4f, 4f, -3f, 3f };
			for (int kill = 1; kill <= 4; kill++)
			{
				Create(ActorType.Static, places[kill - 1], -3f);
				Do("tap EnemyStatic", "wait 0.5");
				Assert.Equal(kill, Build<ScoreModel>().score);
				Assert.Equal(kill >= 2 ? 1 : 0, printed.Count(line => line == "audio: HighScore plays"));
				// A tie does not pass a friend.
				Assert.Equal(kill < 4 ? "Ben" : "Anne", Label("nameText"));
				if (kill < 3) Assert.Equal((3 - kill).ToString(), Label("scoreText"));
			}
			Do("wait 2.5");
			Assert.Equal(new[] { "game" }, music);
		}

		[Fact]
		public void TheLastMapPieceLeadsToTheSlidePuzzleWhoseSolutionEndsTheAreaWithTheDaysReward()
		{
			StartRunInTheFirstArea();
			DailyChallengeModel daily = Build<DailyChallengeModel>();
			daily.mapPiecesCollected = 8;
			int coins = Build<CoinsModel>().playerCoins;
			NextAreaCarries(InGamePowerUpType.DailyChallenge);
			Do("tap DailyChallengePowerUpPiece9", "wait 5");
			Assert.True(daily.CollectedAllDailyPieces());
			Assert.False(daily.dailyChallenge);
			IGenerateAreaModel areas = Build<IGenerateAreaModel>();
			Assert.Equal("DailyChallengeArea", areas.currentArea.gameObject.name);
			Assert.Equal(0, daily.consecutiveDailyChallengesComplete);

			// Piece 7 is two cells from its place; tapping it now cannot move it.
			Vector3 piece7 = Engine.Find("DailyChallengeSlidePiece7").transform.localPosition;
			Do("tap DailyChallengeSlidePiece7", "wait 0.1");
			Assert.Equal(piece7, Engine.Find("DailyChallengeSlidePiece7").transform.localPosition);
			Do("tap DailyChallengeSlidePiece4", "tap DailyChallengeSlidePiece7", "wait 0.5");
			Assert.Equal("DailyChallengeArea", areas.currentArea.gameObject.name);
			Do("tap DailyChallengeSlidePiece8", "wait 0.1");
			Assert.Equal(-1f, Engine.Find("DailyChallengeSlidePiece1").transform.localPosition.y);
			Do("wait 1");
			Assert.Equal("500", Engine.Find("dailyChallengePopUp").GetComponentsInChildren<UILabel>(true).Single(label => label.name == "dailyChallengePrizeText").text);
			Assert.Equal(coins + 500, Build<CoinsModel>().playerCoins);
			Do("wait 5");
			Assert.NotEqual("DailyChallengeArea", areas.currentArea.gameObject.name);
		}

		/// <summary>The week's countdown as the start-up sync hands it on, which lets the week's
		/// tokens turn up.</summary>
		private static void WeekKnown()
		{
			Messenger.Broadcast("WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP", new WeeklyChallengeTimeRemaining(50L * 3600000, "1700000000000"));
		}

		[Fact]
		public void TheWeeksLastTokenCompletesTheChallengeAndGrantsItsRubiesOnce()
		{
			StartRunInTheFirstArea();
			WeekKnown();
			WeeklyChallengeModel weekly = Build<WeeklyChallengeModel>();
			weekly.weeklyChallengeTokenCollected = 29;
			int rubies = Build<PremiumCurrencyModel>().playerPremiumCurrency;
			NextAreaCarries(InGamePowerUpType.WeeklyChallenge);

			Do("tap 1_WeeklyChallengeToken");
			Assert.Equal(30, weekly.weeklyChallengeTokenCollected);
			Assert.Equal(1, weekly.weeklyChallengeWeeksCompleted);
			Assert.Equal(rubies + 5, Build<PremiumCurrencyModel>().playerPremiumCurrency);
			Assert.NotNull(Engine.Find("weeklyChallengePopUpHolder"));
			Assert.Null(Engine.Find("challengeHolder"));

			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.WeeklyChallenge);
			Assert.Equal(rubies + 5, Build<PremiumCurrencyModel>().playerPremiumCurrency);
		}

		/// <summary>The HUD's count of the week's tokens, shown while the week is known and tokens
		/// are left.</summary>
		private static string WeeklyCount()
		{
			return Engine.Find("weeklyChallengeGame").GetComponentsInChildren<UILabel>(true).Single().text;
		}

		/// <summary>The run is reached through the menu, whose weekly challenge also counted tokens.</summary>
		[Fact]
		public void AWeeklyTokenPickedUpInARunCountsOnce()
		{
			StartRunInTheFirstArea();
			WeekKnown();
			Assert.Equal("0/30", WeeklyCount());
			NextAreaCarries(InGamePowerUpType.WeeklyChallenge);
			Do("tap 1_WeeklyChallengeToken", "wait 0.5");
			Assert.Equal(1, Build<WeeklyChallengeModel>().weeklyChallengeTokenCollected);
			Assert.Equal("1/30", WeeklyCount());
		}
	}
}
