/*
 * Drives whole runs through scripted steps and checks what the player sees and hears: the
 * countdowns, the tutorial, pause, quitting, continues, the end of a run and the effects. Each
 * test builds its scene through the base class. It then moves time and taps with Do, reads models
 * through Build, and checks the UI through Shown and Label and the log lines in printed. Messenger
 * listeners record broadcasts such as animations, resumes and targets. They are added before the
 * steps whose events they count. The private helpers bundle steps that several tests repeat.
 */
using System.Collections.Generic;
using System.Linq;
using Backend.Shared.Model;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A run's flow from its start to its end: the intro and the countdowns, the tutorial, pause
	/// and quit, the continue, the end of the run and back to the menu, and the effects.
	/// </summary>
	public class RunFlowTests : GameSceneRun
	{
		/// <summary>The texts the floating labels show, in turn, over that many frames.</summary>
		private void LabelsShown(List<string> texts, int frames)
		{
			// Each frame waits 0.01 s, so 120 frames cover about 1.2 s. A text is added only when
			// it differs from the last entry, so a label that stays up for many frames counts
			// once. Traced: frames showing "3", "3", "2", "Go!" give 3, 2, Go!. Texts are appended
			// to the caller's list, which should be new for each check.
			for (int i = 0; i < frames; i++)
			{
				Do("wait 0.01");
				foreach (GameObject label in Engine.objects.Where(go => go.name == "PopUpLabel" && go.activeInHierarchy))
				{
					string text = label.GetComponent<UILabel>().text;
					if (texts.LastOrDefault() != text) texts.Add(text);
				}
			}
		}

		/// <summary>Through the intro and the warp into Area2: a thrower, a cannon and a mage, alive
		/// once the camera has arrived.</summary>
		private void StartRunInTheFirstArea()
		{
			StartRun();
			// Sixteen seconds take the run through the intro and the warp; the check makes sure
			// the run is in Area2 before a test goes on.
			Do("wait 16");
			Assert.Equal("Area2", Build<IGenerateAreaModel>().currentArea.gameObject.name);
		}

		/// <summary>A button of the pause screen opens its screen in the pause screen's place, and
		/// that screen's button goes back to it.</summary>
		private void OpensOverThePauseScreenAndGoesBack(string button, string screen, string back)
		{
			// The pause screen must already be shown. The opened screen must replace it, and the
			// back button must bring it back and hide the opened screen again.
			Do("tap " + button);
			Assert.True(Shown(screen));
			Assert.False(Shown("pauseScreen"));
			Do("tap " + back);
			Assert.True(Shown("pauseScreen"));
			Assert.False(Shown(screen));
		}

		/// <summary>A coconut that the thrower or the cannon has thrown at the player.</summary>
		private GameObject Coconut()
		{
			// First throws when nothing matches, so a caller must wait until a coconut is in
			// flight. Inactive coconuts left in the pool are skipped.
			return Build<EnemyProjectilesModel>().GetAllProjectiles().First(p => p.name == "Coconut" && p.activeSelf);
		}

		private int Rubies
		{
			// Read afresh on each access, so balances before and after a continue can be compared.
			get { return Build<PremiumCurrencyModel>().playerPremiumCurrency; }
		}

		[Fact]
		public void ARunStartsWithTheIntroAnimationTheCountdownAndTheGameMusicThenItsFirstArea()
		{
			Start();
			// With the tutorial off, the start buttons lead to a normal run; a first run otherwise
			// plays the tutorial, as the next test shows.
			Build<TutorialModel>().playTutorial = false;
			Do("wait 3.1", "tap qqMobileButton", "wait 0.1", "tap closeButton", "wait 0.2");
			Do("tap startGameButton", "tap startGame");
			while (Engine.loadedLevel != "Game") Do("wait 0.01");
			List<PlayerAnimation> animations = new List<PlayerAnimation>();
			Messenger.AddListener<PlayerAnimation>("PLAYER_ANIMATION", animations.Add);
			int resumed = 0;
			Messenger.AddListener("RESUME_GAME", () => resumed++);

			List<string> countdown = new List<string>();
			LabelsShown(countdown, 120);
			Assert.Contains(PlayerAnimation.GameStart, animations);
			Assert.Equal(new[] { "3", "2", "1", "Go!" }, countdown);
			Assert.True(resumed > 0);
			Assert.Equal(GameState.Running, Build<GameStateModel>().state);
			Assert.True(Shown("gameScreen"));
			Assert.Contains("audio: GameMusic plays", printed);
			Assert.True(Build<AudioModel>().gameMusic.isPlaying);

			// Five more seconds take the player from the first area into the warp area.
			Do("wait 5");
			Assert.Equal("WarpArea", Build<IGenerateAreaModel>().currentArea.gameObject.name);
		}

		[Fact]
		public void AFirstRunPlaysTheTutorialThenGoesOnAndLaterStartsAtTheMenuUntilTheTutorialIsReplayed()
		{
			Start();
			Do("wait 3.1", "tap qqMobileButton", "wait 9.5");
			// Skip(1) drops the first matching line. The filter keeps only scene and music lines,
			// so their order must be: Intro, loading, Game, menu music stopping, then game music.
			Assert.Equal(new[] { "scene Intro", "scene GameLoading", "scene Game", "audio: MenuMusic stops", "audio: GameMusic plays" },
				printed.Where(line => line.StartsWith("scene I") || line.StartsWith("scene G") || line.StartsWith("audio: M") || line.StartsWith("audio: G")).Skip(1));
			TutorialModel tutorial = Build<TutorialModel>();
			Assert.Equal("TutorialArea1", Build<IGenerateAreaModel>().currentArea.gameObject.name);
			Assert.Equal("Defeat the enemies and collect their coins!", Label("popUpText"));
			Assert.True(tutorial.pointer.activeInHierarchy);
			Assert.Equal("popUpPanel", tutorial.pointer.transform.parent.name);

			// Three taps, half a second apart, finish the enemies. The pop-up then moves on to the
			// coins while the tutorial is still playing.
			Do("tap EnemyStatic", "wait 0.5", "tap EnemyStatic", "wait 0.5", "tap EnemyStatic", "wait 0.5");
			Assert.Equal("Perfect! Now collect the coins!", Label("popUpText"));
			Assert.True(tutorial.playTutorial);
			Do("tap SmallCoin", "wait 0.5", "tap SmallCoin", "wait 0.5", "tap SmallCoin");
			// The third coin ends the tutorial and drops its pointer. The run then counts down
			// Ready, Set, Go! within up to 2.4 s of frames.
			Assert.False(tutorial.playTutorial);
			Assert.Null(tutorial.pointer);
			List<string> ready = new List<string>();
			LabelsShown(ready, 240);
			Assert.Equal(new[] { "Ready", "Set", "Go!" }, ready);
			Assert.False(Shown("popUp"));
			Do("wait 2");
			Assert.Equal("WarpArea", Build<IGenerateAreaModel>().currentArea.gameObject.name);

			// With the tutorial done, a restart stops at the main menu. The tutorial button in
			// settings plays it again from its first area.
			Do("quit");
			Start();
			Do("wait 3.1", "wait 2.1");
			Assert.Equal("MainMenu", Engine.loadedLevel);
			Do("tap closeButton", "tap settingsButton", "tap tutorialButton", "wait 9.5");
			Assert.Equal("TutorialArea1", Build<IGenerateAreaModel>().currentArea.gameObject.name);
			Assert.Equal("Defeat the enemies and collect their coins!", Label("popUpText"));
		}

		[Fact]
		public void PausingStopsTimeTouchAndSoundsAndShowsTheRunUntilTheResumeCountdownEnds()
		{
			StartRunInTheFirstArea();
			Do("wait 2");
			// Two seconds into Area2 a coconut is in flight. Its position is the reference for
			// checking that pausing freezes it.
			GameObject coconut = Coconut();
			Vector3 flying = coconut.transform.position;
			List<GameObject> targeted = new List<GameObject>();
			Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", t => targeted.Add(t.actor));

			Do("tap pauseButton");
			Assert.True(Shown("pauseScreen"));
			Assert.False(Shown("gameScreen"));
			Assert.Equal("Score 0", Label("score"));
			Assert.Equal("Mission Set 1", Label("missionGoalTitle"));
			Assert.Equal("ClearAreas 2/3", Label("goalText1"));
			Assert.Equal("x1", Label("currentMultipler"));
			Assert.Equal("x2", Label("nextMultipler"));
			float time = Time.time;
			// During five paused seconds neither Time.time nor the coconut moves, and a tap on the
			// cannon raises no ACTOR_TARGETED, so touch is off too.
			Do("wait 5", "tap EnemyCannon", "wait 1");
			Assert.Equal(time, Time.time);
			Assert.Equal(flying, coconut.transform.position);
			Assert.Empty(targeted);
			Assert.True(Build<AudioModel>().soundEffectsPaused);
			Assert.Equal(GameState.Paused, Build<GameStateModel>().state);

			Do("tap resumeButton");
			Assert.False(Shown("pauseScreen"));
			Assert.True(Shown("gameScreen"));
			List<string> countdown = new List<string>();
			// Only after the resume countdown is the state Running, the sound effects unpaused and
			// the coconut moving again.
			LabelsShown(countdown, 200);
			Assert.Equal(new[] { "3", "2", "1", "Go!" }, countdown);
			Assert.Equal(GameState.Running, Build<GameStateModel>().state);
			Assert.False(Build<AudioModel>().soundEffectsPaused);
			Assert.NotEqual(flying, coconut.transform.position);
			Do("tap EnemyCannon");
			Assert.Single(targeted);

			// The back action during a run opens the pause screen, just as the pause button does.
			Do("back");
			Assert.True(Shown("pauseScreen"));
		}

		[Fact]
		public void FromThePauseScreenSettingsAndTheEncyclopediaComeBackAndQuittingGoesToTheMenu()
		{
			StartRun();
			Do("tap pauseButton");
			OpensOverThePauseScreenAndGoesBack("settingsButton", "settingsScreen", "backButton");
			OpensOverThePauseScreenAndGoesBack("encyclopediaButton", "encyclopediaScreen", "backButton");
			OpensOverThePauseScreenAndGoesBack("menuButton", "quitScreen", "keepPlayingButton");
			Do("tap menuButton", "tap quitButton", "wait 0.5");
			// Skip(1) drops the first line starting with "scene M". After that the quit must load
			// the menu loading scene, then the main menu. Time scale must be back at 1, and menu
			// music must start after the menu scene.
			Assert.Equal(new[] { "scene MainMenuLoading", "scene MainMenu" }, printed.Where(line => line.StartsWith("scene M")).Skip(1));
			Assert.Equal(1f, Time.timeScale);
			Assert.Contains("audio: MenuMusic plays", printed.SkipWhile(line => line != "scene MainMenu"));
			Assert.True(Shown("menuScreen"));
		}

		[Fact]
		public void AHitOffersAContinueForARubyThatClearsTheProjectilesAndGivesTouchBackAfterTheCountdown()
		{
			StartRunInTheFirstArea();
			// Six seconds in Area2 let a projectile hit the player. This opens the continue screen
			// with time stopped and touch off.
			Do("wait 6");
			Assert.True(Shown("contineScreen"));
			Assert.Equal("You were hit by a projectile!", Label("reason"));
			// The run starts with 3 rubies and the first continue costs 1, so paying leaves 2.
			Assert.Equal("1", Label("premiumCurrencyCost"));
			Assert.Equal("3", Label("premiumCurrency"));
			Assert.True(Shown("rubyOnlyContinueHolder"));
			Assert.False(Shown("videoOrRubyContinueHolder"));
			Assert.False(Build<TouchManager>().allowTouch);
			Assert.Equal(0f, Time.timeScale);

			Do("tap continueButton");
			Assert.Equal(2, Rubies);
			Assert.False(Shown("contineScreen"));
			// Paying clears every enemy projectile and gives touch back at once, before the
			// countdown starts.
			Assert.True(Build<EnemyProjectilesModel>().ProjectilesEmpty());
			Assert.True(Build<TouchManager>().allowTouch);
			List<string> countdown = new List<string>();
			LabelsShown(countdown, 120);
			Assert.Equal(new[] { "3", "2", "1", "Go!" }, countdown);
			Assert.Equal(GameState.Running, Build<GameStateModel>().state);
			Assert.True(Build<AudioModel>().gameMusic.isPlaying);
		}

		[Fact]
		public void TheContinueCostRisesEachTimeAndWithTooFewRubiesTheNotEnoughScreenLeadsToTheEnd()
		{
			StartRunInTheFirstArea();
			// The cost doubles with each continue in a run: 1, 2, then 4. From 3 rubies the first
			// two leave 3 − 1 − 2 = 0, so the third can't be paid.
			int[] costs = { 1, 2, 4 };
			foreach (int cost in costs.Take(2))
			{
				// Broadcasting the hit ends the life without waiting for a projectile. The
				// two-second wait lets the countdown pass before the next hit.
				Messenger.Broadcast("GAME_OVER_HIT", GameOverReason.Bomb);
				Do("wait 0.1");
				Assert.Equal(cost.ToString(), Label("premiumCurrencyCost"));
				Do("tap continueButton", "wait 2");
			}
			Assert.Equal(0, Rubies);

			Messenger.Broadcast("GAME_OVER_HIT", GameOverReason.Bomb);
			Do("wait 0.1");
			Assert.Equal(costs[2].ToString(), Label("premiumCurrencyCost"));
			Do("tap continueButton", "wait 0.1");
			Assert.True(Shown("notEnoughRubiesScreen"));
			Assert.False(Shown("contineScreen"));
			// Backing out of the not enough rubies screen gives up the continue, so the run
			// finishes on the game over screen.
			Do("tap backButton", "wait 0.1");
			Assert.Equal(GameState.Finished, Build<GameStateModel>().state);
			Assert.True(Shown("gameOverScreen"));
		}

		[Fact]
		public void TheFirstContinueIsFreeForACharacterThatGivesItAndTheNextPaysTheRisenCost()
		{
			StartRunInTheFirstArea();
			PlayerCharactersModel characters = Build<PlayerCharactersModel>();
			// With this character owned and equipped, the first continue costs 0 and the 3 rubies
			// stay.
			characters.OwnCharacter(PlayerCharacterType.misa);
			Build<PlayerModel>().playerCharacter = characters.GetPlayerCharacter(PlayerCharacterType.misa);

			Messenger.Broadcast("GAME_OVER_HIT", GameOverReason.Bomb);
			Do("wait 0.1");
			Assert.Equal("0", Label("premiumCurrencyCost"));
			Do("tap continueButton", "wait 2");
			Assert.Equal(3, Rubies);
			Messenger.Broadcast("GAME_OVER_HIT", GameOverReason.Bomb);
			Do("wait 0.1");
			// The next continue costs 2, as a second continue does, so the free one still counts
			// towards the rise.
			Assert.Equal("2", Label("premiumCurrencyCost"));
		}

		[Fact]
		public void DecliningTheContinueEndsTheRunThroughThePrizesAndLevelUpToTheGameOverScreenAndTheMenu()
		{
			StartRunInTheFirstArea();
			IPermanentDataService data = Build<IPermanentDataService>();
			// Goals 1 and 2 are marked complete and a mystery box is collected beforehand, so the
			// end of the run shows a completed mission set and the box screen.
			data.SetMissionGoalComplete(1, true);
			data.SetMissionGoalComplete(2, true);
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.MysteryBox);
			Build<UserAccountModel>().userIdPasswordDTO = new UserIdPasswordDTO(7, "secret");
			List<WeeklyScoreBoard> weekly = new List<WeeklyScoreBoard>();
			Messenger.AddListener<WeeklyScoreBoard>("BACKEND_SEND_WEEKLY_SCORE_BOARD_SCORE", weekly.Add);
			Do("tap EnemyCannon", "wait 0.5", "tap EnemyProjectileMage", "wait 0.5");
			ScoreModel score = Build<ScoreModel>();
			Assert.True(score.score > 0);
			Do("wait 5");
			Assert.Single(Build<MissionModel>().GetCompletedMissions());

			Messenger.Broadcast("GAME_OVER_HIT", GameOverReason.Projectile);
			// No continue is tapped. After 7.5 s the run is Finished and the box screen comes
			// first, before the mission set sound and the game over screen.
			Do("wait 7.5");
			Assert.Equal(GameState.Finished, Build<GameStateModel>().state);
			Assert.True(Shown("mysteryBoxScreen"));
			Do("tap openButton", "tap closeButton", "wait 4");
			Assert.Contains("audio: MissionSetComplete plays", printed);
			Assert.Empty(Build<MissionModel>().GetCompletedMissions());
			Assert.True(Shown("gameOverScreen"));
			Do("wait 3");
			Assert.Equal(score.score.ToString(), Label("score"));
			Assert.Equal(Build<CoinsModel>().sessionCoins.ToString(), Label("coinsInSession"));
			Assert.Equal((Build<AreaModel>().areasComplete - 1).ToString(), Label("areasComplete"));
			Assert.Equal(score.score, data.bestScore);
			// Single fails unless exactly one weekly score board was sent; its score must equal
			// the run's score.
			Assert.Equal(score.score, weekly.Single().score);
			int coins = Build<CoinsModel>().playerCoins;

			Do("tap playButton", "wait 0.5");
			Assert.Equal(new[] { "scene MainMenuLoading", "scene MainMenu" }, printed.Where(line => line.StartsWith("scene M")).Skip(1));
			// Going back to the menu leaves the coin total unchanged and carries the best score
			// into the menu's score model.
			Assert.Equal(coins, Build<CoinsModel>().playerCoins);
			Assert.Equal(score.score, Build<ScoreModel>().bestScore);
			Do("tap startGameButton", "tap startGame", "wait 2.5");
			// TakeLast(2) checks only the two newest scene lines, so earlier loads don't matter.
			Assert.Equal(new[] { "scene GameLoading", "scene Game" }, printed.Where(line => line.StartsWith("scene")).TakeLast(2));
			Assert.Equal(GameState.Running, Build<GameStateModel>().state);
		}

		[Fact]
		public void HitsPlayPooledEffectsThatGoBackAtTheAreasEndWhileALoopingEffectFollowsThePlayer()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			Do("tap groundTemplateButton2", "wait 5");
			Transform area = areas.currentArea;
			PlayerModel player = Build<PlayerModel>();
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.Mulitplier);
			GameObject looping = Build<EffectsModel>().GetLoopingEffect(EffectType.PowerUpEffect);
			// The multiplier's looping effect is parented to the player's transform.
			Assert.Same(player.playerTransform, looping.transform.parent);

			Do("tap EnemyStatic", "wait 0.5");
			GameObject hit = Build<EffectsModel>().GetAllEffects().Select(effect => effect.effectObj).First(effect => effect.name == "EnemyHitEffect");
			Assert.True(hit.activeSelf);
			// A hit effect is parented to the current area instead, and it is still active half a
			// second later.
			Assert.Same(area, hit.transform.parent);

			// Two enemy destroyed broadcasts and five seconds move the game past this area. At the
			// area's end the hit effect must be inactive under the pool container and the effects
			// list empty, while the looping effect stays on the player.
			Messenger.Broadcast("ENEMY_DESTROYED");
			Messenger.Broadcast("ENEMY_DESTROYED");
			Do("wait 5");
			Assert.NotSame(area, areas.currentArea);
			Assert.False(hit.activeSelf);
			Assert.Equal("ObjectPoolContainer", hit.transform.parent.name);
			Assert.Empty(Build<EffectsModel>().GetAllEffects());
			Assert.True(looping.activeSelf);
			Assert.Same(player.playerTransform, looping.transform.parent);
		}
	}
}
