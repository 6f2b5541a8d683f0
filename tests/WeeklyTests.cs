/*
 * Checks the menu's weekly challenge and weekly scoreboard screens by broadcasting sync data
 * straight to them. The scoreboard tests set the player's id, the rank saved for week 11 and the
 * best weekly score around a week-12 board. Then they read its rows, its arrows and the prize
 * screen.
 */
using System.Collections.Generic;
using System.Linq;
using Backend.Shared.Model;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The weekly challenge and the weekly scoreboard of the menu, with the data the start-up sync
	/// broadcasts in the shapes BulkClientInitCommand sends them.
	/// </summary>
	public class WeeklyTests : MenuRun
	{
		/// <summary>
		/// Milliseconds in an hour. 50 hours is 180,000,000 ms, two days and two hours, which the
		/// countdown shows as 3 days.
		/// </summary>
		private const int HOUR = 3600000;

		/// <summary>Week 12's board from the server: two players and the ranks, best first.</summary>
		private static void ScoreBoardArrives()
		{
			// The rank entries at 100000, 5000 and 1000 join the two players' scores and the
			// player's best on the board. The 10th rank, with 0, is not among its six rows.
			List<WeeklyScoreBoardRanks> ranks = new List<WeeklyScoreBoardRanks>
			{
				new WeeklyScoreBoardRanks(1, 100000),
				new WeeklyScoreBoardRanks(2, 5000),
				new WeeklyScoreBoardRanks(3, 1000),
				new WeeklyScoreBoardRanks(10, 0)
			};
			List<WeeklyScoreBoard> scores = new List<WeeklyScoreBoard>
			{
				new WeeklyScoreBoard { id = 7, score = 6000, multiplier = 3, userAccount = new UserAccount { id = 7, name = "Anne" } },
				new WeeklyScoreBoard { id = 8, score = 800, multiplier = 1, userAccount = new UserAccount { id = 8, name = "Ben" } }
			};
			Messenger.Broadcast("WEEKLY_SCORE_BOARD_DATA", new WeeklyScoreBoardDTO(12, ranks, scores));
		}

		[Fact]
		public void TheWeeklyChallengeShowsTheSyncedCountdownAndTheTokensCollected()
		{
			StartMenu();
			Do("tap weeklyChallengeButton", "wait 0.1");
			// Before any timestamp arrives the countdown reads No Connection, and 30 tokens
			// remain.
			Assert.Equal("No Connection", Label("timeRemaining"));
			Assert.Equal("30 more to find", Label("remainingTokens"));

			Messenger.Broadcast("WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP", new WeeklyChallengeTimeRemaining(50L * HOUR, "1700000000000"));
			Do("wait 1.1");
			Assert.Equal("3 days", Label("timeRemaining"));

			Do("tap backButton");
			// Each weekly-challenge power-up collected takes one token off: 30 − 2 = 28.
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.WeeklyChallenge);
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.WeeklyChallenge);
			Do("tap weeklyChallengeButton", "wait 0.1");
			Assert.Equal("28 more to find", Label("remainingTokens"));
		}

		[Fact]
		public void TheScoreBoardShowsTheWeeksRanksWithThePlayersMoveAndLastWeeksPrizeOnce()
		{
			StartMenu();
			Build<UserAccountModel>().id = 42;
			Build<IPermanentDataService>().SaveWeeklyRank(4, 11);
			ScoreBoardArrives();
			Build<ScoreModel>().bestWeeklyScore = 1200;

			Do("tap weeklyScoreButton", "wait 0.1");
			Assert.True(Shown("weeklyScoreBoardScreen"));
			// Rank 4 saved for week 11 opens the prize screen on the first visit only, as the
			// revisit below shows.
			Assert.True(Shown("weeklyScoreBoardPrizeScreen"));
			Assert.Equal("4", Label("rank"));
			Do("tap closeButton", "wait 0.1");
			Assert.False(Shown("weeklyScoreBoardPrizeScreen"));
			Assert.Equal("Week 12", Label("weekTitle"));
			Assert.False(Shown("connectHolder"));

			List<WeeklyScoreBoardDataAndRanks> board = Build<WeeklyScoreBoardModel>().leaderBoard;
			// The player's best of 1200 sits at index 3, between 5000 and 1000, and the up arrow
			// shows against saved rank 4.
			Assert.Equal(new[] { 100000, 6000, 5000, 1200, 1000, 800 }, board.Select(row => row.score));
			Assert.Equal(42, board[3].id);
			Assert.Equal(6, Engine.objects.Count(go => go.name.EndsWith("WeeklyScoreBoardRanks")));
			Assert.True(Shown("upSprite"));
			Assert.False(Shown("newSprite"));

			Do("tap backButton", "wait 0.1", "tap weeklyScoreButton", "wait 0.1");
			Assert.True(Shown("weeklyScoreBoardScreen"));
			Assert.False(Shown("weeklyScoreBoardPrizeScreen"));
		}

		[Fact]
		public void ThePlayersRankMovesAgainstTheRankSavedForLastWeek()
		{
			StartMenu();
			ScoreBoardArrives();
			WeeklyScoreBoardScreenPresentation board = Build<WeeklyScoreBoardScreenPresentation>();
			// With no rank saved the player is new. With rank 3 saved, 1200 reads as the same,
			// 6000 as up and 800 as down, which fits 1200 clearing rank 3's 1000 but not rank 2's
			// 5000.
			Assert.Equal(RankPosition.NEW, board.GetRankPosition(1200));
			Build<IPermanentDataService>().SaveWeeklyRank(3, 11);
			Assert.Equal(RankPosition.SAME, board.GetRankPosition(1200));
			Assert.Equal(RankPosition.UP, board.GetRankPosition(6000));
			Assert.Equal(RankPosition.DOWN, board.GetRankPosition(800));
		}

		[Fact]
		public void AnUnrankedScoreShowsTheDownArrowAgainstLastWeeksRank()
		{
			StartMenu();
			Build<IPermanentDataService>().SaveWeeklyRank(3, 11);
			ScoreBoardArrives();
			// No best weekly score is set here, so the player shows the down arrow against saved
			// rank 3.
			Do("tap weeklyScoreButton", "wait 0.1", "tap closeButton", "wait 0.1");
			Assert.True(Shown("downSprite"));
			Assert.False(Shown("upSprite"));
		}
	}
}
