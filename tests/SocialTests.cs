using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The friends leaderboard, the achievements and the play-with-friends prompt of the menu, on
	/// this build's Tencent services.
	/// </summary>
	public class SocialTests : MenuRun
	{
		[Fact]
		public void TheLeaderboardAsksTheBoundServiceAndShowsItsAnswer()
		{
			StartMenu();
			// The goals panel's leaderboard button; on this build the friends board is off.
			Messenger.Broadcast("LEADER_BOARD_SCREEN");
			Do("wait 0.1");
			Assert.True(Shown("leaderBoardScreen"));
			Assert.True(Shown("connectHolder"));
			Assert.False(Shown("loadingIcon"));

			Do("tap connectButton");
			Assert.True(Shown("loadingIcon"));
			Do("wait 0.1");
			Assert.True(Shown("connectHolder"));

			// A service with a board answers with it.
			Build<LeaderboardModel>().leaderBoardData = new List<LeaderBoardData>
			{
				new LeaderBoardData { name = "Anne", score = 300 },
				new LeaderBoardData { name = "Me", score = 700, currentUser = true }
			};
			Messenger.Broadcast("LEADERBOARD_LOADED");
			Do("wait 0.1");
			Assert.False(Shown("connectHolder"));
			Assert.Equal("Me", Engine.Find("0LeaderBoardPanel").transform.GetChild(0).GetComponent<UILabel>().text);
			Assert.True(Shown("1LeaderBoardPanel"));

			Do("tap backButton", "wait 0.1");
			Assert.False(Shown("leaderBoardScreen"));
			Assert.True(Shown("menuScreen"));
		}

		[Fact]
		public void EachAchievementMetIsAwarded()
		{
			StartMenu();
			List<string> awarded = new List<string>();
			Messenger.AddListener<string>("AWARD_ACHIEVEMENT", awarded.Add);
			Build<CoinsModel>().IncreaseUserCoinAmount(600);
			AreaModel areas = Build<AreaModel>();
			for (int i = 0; i < 10; i++)
			{
				areas.areasComplete++;
				Messenger.Broadcast("DRAW_NEW_AREA");
			}
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.MysteryBox);
			Assert.Equal(new[] { "CollectCoins1000", "Clear10Areas", "UseMysteryBoxPowerUp" }, awarded);
			Messenger.Broadcast("SHOW_ACHIEVEMENTS");
		}

		[Fact]
		public void PlayWithFriendsIsNotOfferedOnThisBuildAndItsRubyFollowsASignIn()
		{
			StartMenu();
			Do("tap startGameButton", "wait 0.1");
			Assert.True(Shown("powerUpScreen"));
			Assert.False(Shown("playWithYourFriendsScreen"));

			// Off this build the weekly prompt shows here.
			Messenger.Broadcast("PLAY_WITH_YOUR_FRIENDS");
			Do("wait 0.1");
			Assert.Equal("1", Label("coinValueLabelText"));
			int rubies = Build<PremiumCurrencyModel>().playerPremiumCurrency;
			Do("tap okButton", "wait 0.1");
			Assert.False(Shown("playWithYourFriendsScreen"));
			Assert.Equal(rubies, Build<PremiumCurrencyModel>().playerPremiumCurrency);

			// A friends service that signs in answers so.
			Messenger.Broadcast("PLAY_WITH_FRIENDS_SUCCESS");
			Assert.Equal(rubies + 1, Build<PremiumCurrencyModel>().playerPremiumCurrency);
		}
	}
}
