/*
 * These tests cover the boot: when the splash asks for Title, which scene and window each scene
 * message asks for, how loading a scene clears old objects and listeners, and whether player data
 * survives a restart.
 */
using System.Collections.Generic;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class BootTests : GameRun
	{
		[Fact]
		public void SplashShowsLoadingTextAfterThreeSecondsThenAsksForTitle()
		{
			Start();
			Assert.Null(Engine.Find("loadingText"));
			Do("wait 2.9");
			// Nothing asks for Title before three seconds; it has been asked by 3.1 s.
			Assert.DoesNotContain(printed, line => line.StartsWith("scene Title"));
			Do("wait 0.2");
			Assert.Contains(printed, line => line.StartsWith("scene Title"));
		}

		[Theory]
		[InlineData("GO_TO_GAME_SCENE", "Game", SceneWindow.Default)]
		[InlineData("GO_TO_GAME_LOADING_SCENE", "GameLoading", SceneWindow.Default)]
		[InlineData("GO_TO_MENU_SCENE", "MainMenu", SceneWindow.Default)]
		[InlineData("GO_TO_MENU_LOADING_SCENE", "MainMenuLoading", SceneWindow.Default)]
		[InlineData("GO_TO_MENU_SCENE_POWER_UP_WINDOW", "MainMenu", SceneWindow.PowerUps)]
		[InlineData("GO_TO_TITLE_SCENE", "Title", SceneWindow.Default)]
		[InlineData("GO_TO_INTRO_SCENE", "Intro", SceneWindow.Default)]
		[InlineData("LEAVE_TITLE_SCENE", "Intro", SceneWindow.Default)]
		public void SceneMessagesAskForTheirScene(string message, string scene, SceneWindow window)
		{
			Start();
			List<string> asked = new List<string>();
			// The builder records the scene name and builds nothing, so the test sees the request
			// without a load.
			Engine.levelBuilder = level => { asked.Add(level); return null; };
			Messenger.Broadcast(message);
			// The request is handled only in the following frame.
			Engine.Frame();
			Assert.Equal(new[] { scene }, asked);
			Assert.Equal(window, new SceneModel().sceneWindow);
		}

		[Fact]
		public void LoadingASceneDropsTheOldObjectsAndListeners()
		{
			Start();
			GameObject oldScreen = Engine.Find("TeldetixLoadingScreen");
			Messenger.AddListener("OLD_SCENE_LISTENER", () => { });
			Engine.LoadLevel(Scenes.FIRST);
			Engine.Frame();
			// This compares with == and not Assert.Null: UnityEngine.Object overloads == to report
			// destroyed objects as null, while Assert.Null checks the reference itself.
			Assert.True(oldScreen == null);
			Assert.NotNull(Engine.Find("TeldetixLoadingScreen"));
			Assert.False(Messenger.eventTable.ContainsKey("OLD_SCENE_LISTENER"));
			Assert.True(Messenger.eventTable.ContainsKey("GO_TO_TITLE_SCENE"));
		}

		[Fact]
		public void PlayerDataSurvivesARestartEncrypted()
		{
			Start();
			Build<IPermanentDataService>().playerCoins = 4321;
			Do("quit");
			Assert.True(Engine.quitRequested);
			string file = File.ReadAllText(prefsFile);
			// Neither the value nor the key name appears as plain text in the prefs file.
			Assert.DoesNotContain("4321", file);
			Assert.DoesNotContain("PlayerCoins", file);

			Start();
			Assert.Equal(4321, Build<IPermanentDataService>().playerCoins);
		}
	}
}
