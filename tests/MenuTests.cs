/*
 * Drives the menu scene as a player would and checks the hub, the daily reward, screen navigation,
 * settings, language, the quit prompt and the music. Each test begins with StartMenu, taps and
 * waits through Do, and reads state back through Build, Shown and Label. EnterMenuAgain re-enters
 * the menu where it must be set up afresh. The settings and language tests call quit and then
 * StartMenu again, so saved values must survive a restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuTests : MenuRun
	{
		[Fact]
		public void EnteringTheMenuShowsTheHubAndGrantsTheDailyRewardOnceADay()
		{
			// A fresh save starts at 500 coins and 3 rubies with no score, so no reward screen is
			// due on this first entry.
			StartMenu();
			Assert.True(Shown("menuScreen"));
			Assert.False(Shown("dailyRewardScreen"));
			Assert.Equal("High Score\n0", Label("highScore"));
			Assert.Equal("Mission Set 1", Label("missionGoalTitle"));
			Assert.Equal("500", Label("softCurrency"));
			Assert.Equal("3", Label("premiumCurrency"));

			// Moving the last login back one day makes the next entry grant the reward. Coins
			// already read 700 before collect is tapped, so the 200 is paid on entry and the
			// button only closes the screen.
			Build<IPermanentDataService>().lastLoggedIn -= DAY;
			EnterMenuAgain();
			Assert.True(Shown("dailyRewardScreen"));
			Assert.False(Shown("menuScreen"));
			Assert.Equal(700, Build<CoinsModel>().playerCoins);
			Do("tap collectButton");
			Assert.True(Shown("menuScreen"));
			Assert.False(Shown("dailyRewardScreen"));
			Assert.Equal("700", Label("softCurrency"));

			// A second entry on the same day must not pay again, so the coins stay at 700.
			EnterMenuAgain();
			Assert.False(Shown("dailyRewardScreen"));
			Assert.Equal(700, Build<CoinsModel>().playerCoins);
		}

		[Fact]
		public void AMissedDayStartsTheRewardStreakAgain()
		{
			StartMenu();
			IPermanentDataService data = Build<IPermanentDataService>();
			data.consecutiveLogins = 3;
			// Going back two days breaks the streak of 3, so the count falls to 0. Only 100 coins
			// are paid (500 to 600), against the 200 paid when one day had passed.
			data.lastLoggedIn -= 2 * DAY;
			EnterMenuAgain();
			Assert.Equal(0, Build<DailyRewardModel>().consecutiveLogins);
			Assert.Equal(600, Build<CoinsModel>().playerCoins);
		}

		[Fact]
		public void HubButtonsOpenTheirScreensAndBackReturns()
		{
			StartMenu();
			// Each row holds a hub button, the screen it opens and the button that leads back. A
			// null third entry means no back button is tapped; the menu is entered again instead.
			string[][] screens =
			{
				new[] { "characterSelectButton", "characterSelectScreen", "menuButton" },
				new[] { "cutlassScreenButton", "cutlassSelectScreen", "menuButton" },
				new[] { "gunSelectButton", "gunSelectScreen", "menuButton" },
				new[] { "treasureButton", "treasureScreen", "backButton" },
				new[] { "weeklyChallengeButton", "weeklyChallengeScreen", "backButton" },
				new[] { "mysteryBoxButton", "buyMysteryBox", "closeButton" },
				new[] { "startGameButton", "powerUpScreen", "backButton" },
				new[] { "settingsButton", "settingsScreen", "backButton" },
				new[] { "infoButton", "aboutUsScreen", "backButton" },
				new[] { "projectileSelectButton", "projectileSelectScreen", null },
				new[] { "coinsStoreButton", "getCoinsScreen", null },
				new[] { "upgradesButton", "upgradesScreen", null },
				new[] { "dailyChallengeButton", "dailyChallengeScreen", null }
			};
			foreach (string[] screen in screens)
			{
				Do("tap " + screen[0], "wait 0.1");
				Assert.True(Shown(screen[1]), screen[1]);
				if (screen[2] == null)
				{
					EnterMenuAgain();
					continue;
				}
				Do("tap " + screen[2], "wait 0.1");
				Assert.False(Shown(screen[1]), screen[1]);
				Assert.True(Shown("menuScreen"), screen[1]);
			}
		}

		[Fact]
		public void SettingsTogglesFollowTheSavedSettingsAndTheAudio()
		{
			StartMenu();
			// Both music and sound effects are turned off. Quitting and starting again then checks
			// that both stayed off in the saved settings and that the menu music comes up muted.
			Do("tap settingsButton", "tap musicButton", "tap soundEffectsButton");
			Assert.True(AudioModel.menuMusic.mute);
			Assert.True(Shown("musicOff"));
			Do("quit");

			StartMenu();
			Assert.True(Build<AudioModel>().muteMusic);
			Assert.True(Build<AudioModel>().muteSoundEffects);
			Assert.True(AudioModel.menuMusic.mute);
			// One more tap turns the music back on, both in the saved data and on the playing
			// source.
			Do("tap settingsButton", "tap musicButton");
			Assert.False(Build<IPermanentDataService>().muteMusic);
			Assert.False(AudioModel.menuMusic.mute);
			Assert.True(Shown("musicOn"));
		}

		[Fact]
		public void SettingsSignOutHelpAndTutorial()
		{
			StartMenu();
			Do("tap settingsButton", "tap tencentLogoutButton", "tap helpSupportButton");
			Assert.Contains("tencent: signed out", printed);
			Assert.False(TencentPlugin.IsLoggedIn());
			Assert.Contains(printed, line => line.StartsWith("email: "));
			Do("tap tutorialButton", "wait 0.1");
			Assert.Contains("scene Intro", printed);
			Assert.True(Build<TutorialModel>().playTutorial);
		}

		[Fact]
		public void PickedLanguageSwapsTheFontAndSurvivesARestart()
		{
			StartMenu();
			// Italian is picked through the debug language list. The settings screen stays open,
			// and the default font's replacement becomes the walibi-holland font loaded from
			// Resources.
			Do("tap settingsButton", "tap debugLanguageButton", "tap italianButton");
			Assert.True(Shown("settingsScreen"));
			Assert.Equal(LanguageType.italian, Build<SettingsModel>().language);
			Assert.Equal("Italian", Localization.instance.currentLanguage);
			UIFont walibi = (UIFont)Resources.Load("Fonts/walibi-holland", typeof(UIFont));
			Assert.Same(walibi, Build<LanguageModel>().defaultFont.replacement);
			Do("quit");

			StartMenu();
			Assert.Equal(LanguageType.italian, Build<SettingsModel>().language);
			Assert.Equal("Italian", Localization.instance.currentLanguage);
		}

		[Fact]
		public void NewInUpdateShowsOnceAndTheEncyclopediaReturnsToItsOpener()
		{
			StartMenu();
			// StartMenu already closed the update screen on the first entry, so neither that entry
			// nor a later one may show it again.
			Assert.False(Shown("newInUpdateScreenScreen"));
			EnterMenuAgain();
			Assert.False(Shown("newInUpdateScreenScreen"));

			Do("tap encyclopediaButton");
			Assert.True(Shown("encyclopediaScreen"));
			Do("tap backButton");
			Assert.False(Shown("encyclopediaScreen"));
			Assert.True(Shown("menuScreen"));
		}

		[Fact]
		public void BackAsksToQuitAndOnlyTheQuitAnswerQuits()
		{
			StartMenu();
			Do("back");
			Assert.Contains("alert: Quit the game? \"\" [Quit | Cancel]", printed);
			Do("answer Cancel");
			Assert.False(Engine.quitRequested);
			Assert.True(Shown("menuScreen"));
			Do("back", "answer Quit");
			Assert.True(Engine.quitRequested);
		}

		[Fact]
		public void MenuMusicPlaysInTheMenuAndStopsForTheGame()
		{
			StartMenu();
			Assert.True(AudioModel.menuMusic.isPlaying);
			// Opening the power-up screen and starting the game must print the menu music stopping
			// as well as the game loading scene.
			Do("tap startGameButton", "tap startGame", "wait 0.1");
			Assert.Contains("audio: MenuMusic stops", printed);
			Assert.Contains("scene GameLoading", printed);
		}
	}
}
