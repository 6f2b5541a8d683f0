/*
 * Drives the daily challenge by broadcasting the messages a run would send, then reopening menu
 * screens and reading their labels and models. DaysPass makes the stored challenge clock older by
 * whole days and then pauses and resumes, so the day change is noticed before the test reads
 * state. streak reads the model's consecutive count fresh on each use. Each day's challenge must
 * be completed before its DaysPass call, because the streak is judged when days pass. The tests
 * cover the reward for each of five days, the ways a streak breaks, and the box the streak earns
 * together with its duplicate-treasure rule.
 */
using Xunit;

namespace Tests
{
	/// <summary>
	/// The daily challenge and its streak, and the treasure of the ultimate mystery box the streak
	/// earns, from the menu; the run's part reaches the menu's controllers as the game broadcasts it.
	/// </summary>
	public class ChallengeTests : MenuRun
	{
		/// <summary>Today's nine map pieces picked up in runs and the puzzle they open solved.</summary>
		private void CompleteTodaysChallenge()
		{
			// Nine pieces match the "9 more to find" the screen starts each day with.
			for (int i = 0; i < 9; i++)
			{
				Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.DailyChallenge);
			}
			Messenger.Broadcast("DAILY_CHALLENGE_COMPLETE");
		}

		/// <summary>Days pass while the game is in the background.</summary>
		private void DaysPass(int days)
		{
			// Moving the stored clock back by days times DAY makes the last challenge look that
			// many days old.
			Build<IPermanentDataService>().dailyChallengeClock -= days * DAY;
			// The pause and resume let the game's resume handling compare the clock; the short
			// wait lets it act before anything is read.
			Do("pause", "resume", "wait 0.1");
		}

		private int streak
		{
			get { return Build<DailyChallengeModel>().consecutiveDailyChallengesComplete; }
		}

		[Fact]
		public void TheDailyChallengeShowsTheDaysClockAndPaysEachDayOfTheStreak()
		{
			StartMenu();
			Do("tap dailyChallengeButton", "wait 0.1");
			// The countdown is two-digit hours, minutes and seconds with a space on each side of
			// each colon.
			Assert.Matches(@"^\d\d : \d\d : \d\d$", Label("timeLeft"));
			Assert.Equal("9 more to find", Label("piecesLeft"));
			Assert.Equal("Today", Label("dayTitle1"));
			Assert.Equal("Day 2", Label("dayTitle2"));

			int before = Build<CoinsModel>().playerCoins;
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.DailyChallenge);
			// The screen is left and reopened so its labels are rebuilt from the model: one piece
			// turns 9 into 8.
			Do("tap backButton", "tap dailyChallengeButton", "wait 0.1");
			Assert.Equal("8 more to find", Label("piecesLeft"));
			// Today's tick stays hidden until all pieces are found and the puzzle is solved.
			Assert.False(Shown("dayTick1"));
			CompleteTodaysChallenge();
			// Day one of the streak pays 500 coins.
			Assert.Equal(before + 500, Build<CoinsModel>().playerCoins);
			EnterMenuAgain();
			Do("tap dailyChallengeButton", "wait 0.1");
			Assert.True(Shown("dayTick1"));

			// A day later the streak is 1, the pieces reset to 9 and the second day's title
			// becomes "Today".
			DaysPass(1);
			Assert.Equal(1, streak);
			Assert.Equal("9 more to find", Label("piecesLeft"));
			Assert.Equal("Today", Label("dayTitle2"));
			CoinsModel coins = Build<CoinsModel>();
			PowerUpSingleUseModel singleUse = Build<PowerUpSingleUseModel>();
			int cutlasses = singleUse.GetSingleUseAmount(PowerUpSingleUse.Cutlas);
			CompleteTodaysChallenge();
			// Day two pays one cutlass.
			Assert.Equal(cutlasses + 1, singleUse.GetSingleUseAmount(PowerUpSingleUse.Cutlas));

			DaysPass(1);
			before = coins.playerCoins;
			CompleteTodaysChallenge();
			// Day three pays 1500 coins.
			Assert.Equal(before + 1500, coins.playerCoins);

			DaysPass(1);
			int areaSkips = singleUse.GetSingleUseAmount(PowerUpSingleUse.AreaSkip);
			CompleteTodaysChallenge();
			// Day four pays one area skip.
			Assert.Equal(areaSkips + 1, singleUse.GetSingleUseAmount(PowerUpSingleUse.AreaSkip));

			DaysPass(1);
			// With four days done, the fifth completion is the one that earns the ultimate mystery
			// box.
			Assert.Equal(4, streak);
			Assert.False(Build<UltimateMysteryBoxModel>().ultimateMysteryBoxCollected);
			CompleteTodaysChallenge();
			Assert.True(Build<UltimateMysteryBoxModel>().ultimateMysteryBoxCollected);
		}

		[Fact]
		public void AMissedDayOrAnUnfinishedChallengeBreaksTheStreak()
		{
			StartMenu();
			CompleteTodaysChallenge();
			DaysPass(1);
			CompleteTodaysChallenge();
			DaysPass(1);
			// Two completions a day apart give a streak of 2.
			Assert.Equal(2, streak);

			CompleteTodaysChallenge();
			// Two days pass after the third completion, so a day is missed: the streak and the
			// collected pieces both drop to 0.
			DaysPass(2);
			Assert.Equal(0, streak);
			Assert.Equal(0, Build<DailyChallengeModel>().mapPiecesCollected);

			CompleteTodaysChallenge();
			DaysPass(1);
			Assert.Equal(1, streak);
			DaysPass(1);
			// A day that passes without a completion breaks the streak even right after a finished
			// one.
			Assert.Equal(0, streak);
		}

		[Fact]
		public void TheUltimateBoxOpensAtTheEndOfTheRunAndItsTreasureIsKept()
		{
			StartMenu();
			// Setting the streak to 4 lets one completion earn the box without passing four days.
			Build<DailyChallengeModel>().consecutiveDailyChallengesComplete = 4;
			CompleteTodaysChallenge();
			Messenger.Broadcast("END_GAME");
			Do("wait 0.1");
			UltimateMysteryBoxModel box = Build<UltimateMysteryBoxModel>();
			Assert.True(Shown("ultimateMysteryBoxScreen"));
			// The box screen opens at the end of the run, but the box only counts as collected
			// once it is opened.
			Assert.False(box.ultimateMysteryBoxCollected);

			// The prize is fixed before the open tap so the label has a known value.
			box.ultimateMysteryBoxPrize = UltimateMysteryBoxPrize.Treasure_3;
			Do("tap openButton");
			Assert.Equal("Treasure_3 x1", Label("prize"));
			Do("tap viewPrizesButton", "wait 0.1");
			Assert.True(Shown("ultimateMysteryBoxPrizesScreen"));
			Do("tap backButton", "wait 0.1", "tap closeButton", "wait 0.1");
			Assert.False(Shown("ultimateMysteryBoxScreen"));
			Assert.False(Shown("ultimateMysteryBoxPrizesScreen"));

			// Quitting and starting again checks that the treasure outlives the run, not just the
			// screen.
			Do("quit");
			StartMenu();
			Do("tap treasureButton", "wait 0.1");
			Assert.True(Shown("BowlingPinTick"));
			Assert.False(Shown("CoffeeTick"));

			// The same treasure again is three area skips instead.
			PowerUpSingleUseModel singleUse = Build<PowerUpSingleUseModel>();
			int areaSkips = singleUse.GetSingleUseAmount(PowerUpSingleUse.AreaSkip);
			// Marking the box collected again lets END_GAME offer it a second time.
			Build<UltimateMysteryBoxModel>().ultimateMysteryBoxCollected = true;
			Messenger.Broadcast("END_GAME");
			Build<UltimateMysteryBoxModel>().ultimateMysteryBoxPrize = UltimateMysteryBoxPrize.Treasure_3;
			Do("wait 0.1", "tap openButton");
			// A treasure already owned comes as AreaSkip_3 with a count of 3, and three area skips
			// are added.
			Assert.Equal("AreaSkip_3 x3", Label("prize"));
			Assert.Equal(areaSkips + 3, singleUse.GetSingleUseAmount(PowerUpSingleUse.AreaSkip));
		}
	}
}
