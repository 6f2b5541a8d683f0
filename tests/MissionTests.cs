/*
 * Checks the menu's mission goals as runs move them. Play fakes a run by broadcasting the game's
 * messages and by adding coins and combos directly. The goal labels are read after each Play, and
 * a restart shows which progress is saved.
 */
using Xunit;

namespace Tests
{
	/// <summary>
	/// The mission sets on the menu's goals panel, moved as a run moves them (the game broadcasts
	/// DRAW_NEW_AREA, TOUCH_ENDED, END_GAME... to the menu's controllers), and the level-up reward.
	/// </summary>
	public class MissionTests : MenuRun
	{
		/// <summary>A run as the game plays it: areas cleared, coins picked up, full combos.</summary>
		private void Play(int areas, int coins, int maxCombos)
		{
			// Each cleared area bumps the count and then broadcasts DRAW_NEW_AREA. A full combo is
			// a combo of 6 followed by a reset. TOUCH_ENDED and the short wait end the fake run.
			AreaModel areaModel = Build<AreaModel>();
			ComboModel comboModel = Build<ComboModel>();
			for (int i = 0; i < areas; i++)
			{
				areaModel.areasComplete++;
				Messenger.Broadcast("DRAW_NEW_AREA");
			}
			Build<CoinsModel>().IncreaseUserCoinAmount(coins);
			for (int i = 0; i < maxCombos; i++)
			{
				comboModel.SetCombo(6);
				comboModel.ResetCombo();
			}
			Messenger.Broadcast("TOUCH_ENDED");
			Do("wait 0.1");
		}

		[Fact]
		public void RunsMoveTheGoalsAndAFinishedSetRaisesTheMultiplierAndPaysItsLevelUp()
		{
			StartMenu();
			Assert.Equal("ClearAreas 0/3", Label("goalText1"));
			Assert.Equal("CollectCoins 0/100", Label("goalText2"));
			Assert.Equal("MaxComboInSession 0/2", Label("goalText3"));

			// The goals button brings the goals up to date.
			Build<CoinsModel>().IncreaseUserCoinAmount(40);
			// The 40 coins were added before the tap and show as 40/100, so the goals button is
			// what updates the panel.
			Do("tap missionGoalsScreenButton", "wait 0.1");
			Assert.True(Shown("goalsScreen"));
			Assert.Equal("CollectCoins 40/100", Label("goalText2"));

			Play(3, 0, 1);
			Assert.Equal("ClearAreas 3/3", Label("goalText1"));
			Assert.True(Shown("goalTick1"));
			Assert.False(Shown("goalValue1"));
			Assert.True(Build<IPermanentDataService>().GetMissionGoalComplete(0));
			Assert.Equal("CollectCoins 40/100", Label("goalText2"));
			Assert.Equal("MaxComboInSession 1/2", Label("goalText3"));
			Assert.True(Shown("goalValue2"));

			// Adding 60 to the earlier 40 makes 100/100, and the second combo makes 2/2. With the
			// areas already done, all three goals of set 1 are complete, and set 2 begins with a
			// x2 multiplier.
			Play(0, 60, 1);
			Assert.Equal("Mission Set 2", Label("missionGoalTitle"));
			Assert.Equal("x2", Label("currentMultipler"));
			Assert.Equal(2, Build<ScoreModel>().GetScoreMultiplier());
			Assert.Equal("Score 0/500", Label("goalText1"));
			Assert.True(Shown("goalValue1"));

			int coins = Build<CoinsModel>().playerCoins;
			// END_GAME pays the 250-coin level-up reward at once, while the level-up panel only
			// appears after a wait.
			Messenger.Broadcast("END_GAME");
			Assert.Equal(coins + 250, Build<CoinsModel>().playerCoins);
			Do("wait 1");
			Assert.True(Shown("levelUpHolder"));
			Assert.Equal("Level 1", Label("levelUpTitle"));
			Assert.Equal("x2", Label("levelUpMultiplier"));
			Assert.Equal("250", Label("levelUpCoinsText"));
		}

		[Fact]
		public void SessionGoalsStartAgainEachRunWhileMissionGoalsAndTicksAreKept()
		{
			StartMenu();
			Play(2, 0, 1);
			Assert.Equal("ClearAreas 2/3", Label("goalText1"));
			Assert.Equal("MaxComboInSession 1/2", Label("goalText3"));

			// Re-entering the menu keeps the 2 cleared areas but sets the session combo goal back
			// to 0.
			EnterMenuAgain();
			Assert.Equal("ClearAreas 2/3", Label("goalText1"));
			Assert.Equal("MaxComboInSession 0/2", Label("goalText3"));

			Play(1, 0, 0);
			Assert.True(Shown("goalTick1"));
			Do("quit");
			StartMenu();
			Assert.True(Shown("goalTick1"));
			Assert.False(Shown("goalTick2"));
			Assert.Equal("ClearAreas 3/3", Label("goalText1"));
		}

		[Fact]
		public void AMysteryBoxPickedUpInARunCountsForItsPowerUpGoal()
		{
			StartMenu();
			// Position 2 is shown as Mission Set 3, whose second goal is a power-up.
			Build<IPermanentDataService>().missionSetPosition = 2;
			EnterMenuAgain();
			Assert.Equal("Mission Set 3", Label("missionGoalTitle"));
			Assert.Equal("PowerUp 0/1", Label("goalText2"));

			// The mystery box is broadcast before the TOUCH_ENDED in Play, and the goal counts it.
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.MysteryBox);
			Play(0, 0, 0);
			Assert.Equal("PowerUp 1/1", Label("goalText2"));
			Assert.True(Shown("goalTick2"));
		}
	}
}
