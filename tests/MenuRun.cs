using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A run of the program that reaches the menu scene as a player does.
	/// </summary>
	public abstract class MenuRun : GameRun
	{
		protected const int DAY = 86400;

		/// <summary>From the start through the title (signing in, or signed in already) with the
		/// tutorial done; "new in this update", shown on the first entry, is closed.</summary>
		protected void StartMenu()
		{
			Start();
			Build<TutorialModel>().playTutorial = false;
			Do("wait 3.1");
			Do(TencentPlugin.IsLoggedIn() ? "wait 2.1" : "tap qqMobileButton", "wait 0.1", "tap closeButton", "wait 0.2");
			Assert.Equal("MainMenu", Engine.loadedLevel);
		}

		protected void EnterMenuAgain()
		{
			Messenger.Broadcast("GO_TO_MENU_SCENE");
			Do("wait 0.2");
		}
	}
}
