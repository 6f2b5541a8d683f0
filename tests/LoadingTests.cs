/*
 * Tests the intro and loading screens. Each test either loads a level or attaches a view to a
 * placeholder, then advances time with Do. It checks which tip objects are active and which scene
 * was requested, reading requests from the printed lines or from a replaced level builder.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using View.LoadingScreen;
using Xunit;

namespace Tests
{
	public class LoadingTests : GameRun
	{
		/// <summary>
		/// Every overload logs only a prefix and the event name and ignores the parameters, so
		/// tests compare just the kind and order of the calls.
		/// </summary>
		private class RecordedAnalytics : IAnalytics
		{
			public readonly List<string> logged = new List<string>();

			public void LogEvent(string eventName) { logged.Add("event " + eventName); }
			public void LogEvent(string eventName, bool isTimed) { logged.Add("event " + eventName); }
			public void LogTimedEventWihParams(string eventName, params string[] values) { logged.Add("start " + eventName); }
			public void LogEventWihParams(string eventName, params string[] values) { logged.Add("event " + eventName); }
			public void EndTimedEvent(string eventName, params string[] values) { logged.Add("end " + eventName); }
		}

		private void Load(string level)
		{
			Engine.LoadLevel(level);
			Engine.Frame();
		}

		private static int Active(params string[] names)
		{
			// Returns how many of the names the engine can find, which the tests use as the number
			// of tips shown.
			return names.Count(name => Engine.Find(name) != null);
		}

		private static List<GameObject> Tips(string name, int count)
		{
			return Enumerable.Range(1, count).Select(i =>
			{
				GameObject tip = Engine.Placeholder(name + i, null);
				// Tips start inactive, so any tip that is active afterwards was switched on by the
				// view.
				tip.SetActive(false);
				return tip;
			}).ToList();
		}

		[Fact]
		public void IntroPlaysAtNormalSpeedThenAsksForGameLoading()
		{
			Start();
			Do("wait 3.1", "tap qqMobileButton");
			Time.timeScale = 0f;
			Do("wait 0.05");
			Assert.Contains("scene Intro", printed);
			// Time scale was forced to 0 just above, so reading 1 here shows the intro restored
			// normal speed.
			Assert.Equal(1f, Time.timeScale);
			Do("wait 0.05");
			Assert.Contains("scene GameLoading", printed);
		}

		[Fact]
		public void GameLoadingShowsOneTipThenAsksForTheGameRestartingTheSessionTimer()
		{
			Start();
			Load("GameLoading");
			RecordedAnalytics analytics = new RecordedAnalytics();
			// The recorder is swapped in after loading, so it captures only the calls made when
			// play begins.
			Build<SceneController>().analytics = analytics;
			Do("wait 0.4");
			Assert.Equal(1, Active("tip1", "tip2", "tip3"));
			Assert.Equal(0, Active("socialTip1", "socialTip2"));
			// The trailing space keeps "scene GameLoading" from matching, so this only checks that
			// the game has not been requested by 0.4 s.
			Assert.DoesNotContain(printed, line => line.StartsWith("scene Game "));
			Do("wait 0.2");
			Assert.Contains("scene Game", printed);
			// End comes before start, meaning the session timer is closed and then restarted.
			Assert.Equal(new[] { "end SESSION_LENGTH_WITHOUT_DIEING", "start SESSION_LENGTH_WITHOUT_DIEING" }, analytics.logged);
		}

		[Fact]
		public void TipChoiceOnThisBuildShowsAPlainTipForTheSocialRange()
		{
			Start();
			List<GameObject> plain = Tips("plain", 1);
			// One plain tip against fifty social tips; the assertions below expect the plain one
			// to be chosen on this build.
			List<GameObject> social = Tips("social", 50);
			Engine.AddComponent<GameLoadingScreenView>(Engine.Placeholder("Loading", null), view =>
			{
				view.tips = plain;
				view.socialTips = social;
			});
			Engine.Frame();
			Assert.True(plain[0].activeSelf);
			Assert.DoesNotContain(social, tip => tip.activeSelf);
		}

		[Fact]
		public void MenuLoadingShowsOneTipThenAsksForTheMenu()
		{
			Start();
			Load("MainMenuLoading");
			int tipsShown = -1;
			// The listener counts the tips at the moment the menu is requested.
			Messenger.AddListener("GO_TO_MENU_SCENE", () => tipsShown = Active("tip1", "tip2", "tip3"));
			Do("wait 0.1");
			Assert.Equal(1, tipsShown);
			Assert.Contains("scene MainMenu", printed);
		}

		[Fact]
		public void MenuLoadingForTheTitleWaitsThenAsksForTheTitle()
		{
			Start();
			List<string> asked = new List<string>();
			// The replacement builder records each requested level name and returns null.
			Engine.levelBuilder = level => { asked.Add(level); return null; };
			Engine.AddComponent<MenuLoadingScreenView>(Engine.Placeholder("Loading", null), view =>
			{
				view.sceneToLoad = MenuSceneToLoad.TitleScene;
				view.tips = Tips("tip", 2);
			});
			Do("wait 1.5");
			// Nothing is requested by 1.5 s, but "Title" is requested by 2.5 s.
			Assert.Empty(asked);
			Do("wait 1");
			Assert.Equal(new[] { "Title" }, asked);
		}
	}
}
