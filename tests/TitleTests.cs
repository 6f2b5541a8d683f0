/*
 * Takes the program from its splash to the title scene and checks sign-in, the music mute, the
 * first-start language and font, and the back key there. The sign-in plugin's refusal flag is
 * static, so Dispose clears it before the base teardown, which keeps it from carrying into the
 * next test.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TitleTests : GameRun
	{
		/// <summary>The splash, then the title scene as the program reaches it.</summary>
		private void StartTitle()
		{
			Start();
			// The splash lasts just over 3 s before the title scene is loaded.
			Do("wait 3.1");
			Assert.Equal("Title", Engine.loadedLevel);
		}

		public override void Dispose()
		{
			TencentPlugin.refuseLogin = false;
			base.Dispose();
		}

		[Fact]
		public void SigningInLeavesForTheIntroOnAFirstRunAndTheMenuAfter()
		{
			StartTitle();
			Assert.NotNull(Engine.Find("tencentLogo"));
			Assert.Null(Engine.Find("alneVikLogo"));
			Assert.NotNull(Engine.Find("weChatButton"));
			Do("tap qqMobileButton");
			Assert.Contains("tencent: sign in with qq", printed);
			Do("wait 0.1");
			Assert.Contains("scene Intro", printed);

			// The second start shows no sign-in buttons. With the tutorial off, it stays on the
			// title at 1.9 s and reaches the main menu by 2.1 s.
			Do("quit");
			StartTitle();
			Build<TutorialModel>().playTutorial = false;
			Assert.Null(Engine.Find("buttonHolder"));
			Do("wait 1.9");
			Assert.Equal("Title", Engine.loadedLevel);
			Do("wait 0.2");
			Assert.Contains(printed, line => line.StartsWith("scene MainMenu"));
		}

		[Fact]
		public void ARefusedSignInKeepsTheButtons()
		{
			StartTitle();
			TencentPlugin.refuseLogin = true;
			bool failed = false;
			Messenger.AddListener("TENCENT_LOGIN_FAIL", () => failed = true);
			Do("tap weChatButton", "wait 2.5");
			Assert.True(failed);
			Assert.Equal("Title", Engine.loadedLevel);
			Assert.NotNull(Engine.Find("buttonHolder"));
		}

		[Fact]
		public void MenuMusicPlaysUnlessMuted()
		{
			StartTitle();
			Assert.Contains("audio: MenuMusic plays", printed);
			// The mute is kept in permanent data, so it holds across the quit. Clearing the output
			// leaves only the second start's lines to match.
			Build<IPermanentDataService>().muteMusic = true;
			Do("quit");
			printed.Clear();

			StartTitle();
			Assert.Contains("audio: MenuMusic plays, muted", printed);
		}

		[Fact]
		public void FirstStartPicksTheBuildsLanguageAndItsFont()
		{
			StartTitle();
			Assert.Equal(LanguageType.tencentChinese, Build<SettingsModel>().language);
			Assert.Equal("TencentChinese", Localization.instance.currentLanguage);
			Assert.Equal("OK", Localization.instance.Get("ok"));
			Assert.Same(Resources.Load("Fonts/DejaVuSerif", typeof(UIFont)), Build<LanguageModel>().defaultFont.replacement);
		}

		[Fact]
		public void BackKeySendsBackButton()
		{
			StartTitle();
			int heard = 0;
			Messenger.AddListener(Messages.BACK_BUTTON, () => heard++);
			Do("back");
			Assert.Equal(1, heard);
		}
	}
}
