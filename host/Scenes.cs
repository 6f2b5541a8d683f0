using System;
using System.Reflection;
using UnityEngine;
using System.Collections.Generic;
using View;
using View.AboutUsScreen;
using View.BossBannerPopUp;
using View.BuyCutlassInGameScreen;
using View.BuyPowerInGameUpScreen;
using View.ContinueScreen;
using View.Currency;
using View.DailyChallenge;
using View.DailyRewardScreen;
using View.EncyclopediaScreen;
using View.GameScreen.GameLeaderBoard;
using View.GameScreen;
using View.GameScreen.GameOverScreen;
using View.GetCoinsScreen;
using View.GetFreeCoinsScreen;
using View.HighScoreScreen;
using View.IntroScreen;
using View.LeaderBoardScreen;
using View.LevelUpScreen;
using View.MenuScreen;
using View.MenuScreen.MissionGoalsScreen;
using View.MenuScreen.PowerUpDrawScreen;
using View.MenuScreen.PromotionalPopUps;
using View.NewInUpdateScreen;
using View.NotEnoughCoinsScreen;
using View.NotEnoughRubiesScreen;
using View.PauseScreen;
using View.PlayWithYourFriendsScreen;
using View.PowerUpActiveScreen;
using View.PowerupPromptScreen;
using View.QuitScreen;
using View.SettingsScreen;
using View.SiegeAreaScreen;
using View.SplatScreen;
using View.TreasureScreen;
using View.TutorialScreen;
using View.UltimateMysteryBoxScreen;
using View.UpgradesScreen;
using View.WeeklyChallenge;
using View.WeeklyScoreBoardView;
using Presenter;
using View.LoadingScreen;
using View.PlayIntro;
using View.TitleScreen;

namespace Host
{
	/// <summary>
	/// Builds each scene's root objects in code, one method a scene: the scene context, the UI
	/// camera, the mediators and the screens with their views. No layout, no art.
	/// </summary>
	public static class Scenes
	{
		public const string FIRST = "Splash";

		public static Action Builder(string level)
		{
			switch (level)
			{
				case FIRST:
					return Splash;
				case "Title":
					return Title;
				case "GameLoading":
					return GameLoading;
				case "MainMenuLoading":
					return MenuLoading;
				case "Intro":
					return Intro;
				case "MainMenu":
					return Menu;
				case "Game":
					return Game;
				default:
					return null;
			}
		}

		private static GameObject Add(string name, Transform parent = null)
		{
			return Engine.Placeholder(name, parent);
		}

		private static GameObject Add(string name, GameObject parent)
		{
			return Engine.Placeholder(name, parent.transform);
		}

		/// <summary>The UI root and the UI camera under it; the scenes whose root binds the atlas
		/// model have the UI settings mediator on the root.</summary>
		private static GameObject UiCamera(bool settings = true)
		{
			GameObject root = Add("UIRoot");
			Engine.AddComponent<UIRoot>(root, r => r.manualHeight = 640);
			if (settings) root.AddComponent<UiSettingsMediator>();
			GameObject camera = Add("UICamera", root);
			camera.AddComponent<Camera>();
			camera.AddComponent<UICamera>();
			return camera;
		}

		/// <summary>
		/// The screen mediator: the screens given by field name, and for every other screen field
		/// a blank screen, hidden as the scene's screens start.
		/// </summary>
		private static void Screens(GameObject uiCamera, params GameObject[] screens)
		{
			Engine.AddComponent<ScreenMediator>(Add("ScreenMediator"), mediator =>
			{
				foreach (FieldInfo field in typeof(ScreenMediator).GetFields())
				{
					if (field.FieldType != typeof(GameObject)) continue;
					GameObject screen = Array.Find(screens, s => s.name == field.Name);
					if (screen == null)
					{
						screen = Add(field.Name, uiCamera);
						screen.SetActive(false);
					}
					field.SetValue(mediator, screen);
				}
			});
		}

		/// <summary>A screen object under the UI camera, with its view.</summary>
		private static GameObject Screen<T>(string name, GameObject uiCamera, bool active, Action<T> init = null) where T : Component
		{
			GameObject screen = Add(name, uiCamera);
			screen.SetActive(active);
			Engine.AddComponent(screen, init);
			return screen;
		}

		/// <summary>The context of the splash, loading and intro scenes, which builds
		/// TeldeTixLoadingMain, and their UI camera.</summary>
		private static GameObject LoadingContext()
		{
			Add("SceneContext").AddComponent<TeldeTixSceneContext>();
			return UiCamera(false);
		}

		/// <summary>The studio splash.</summary>
		private static void Splash()
		{
			GameObject uiCamera = LoadingContext();
			Screen<TeldetixLoadingScreenView>("TeldetixLoadingScreen", uiCamera, true);
		}

		/// <summary>The title scene: the logos and the sign-in buttons in their holder.</summary>
		private static void Title()
		{
			GameObject uiCamera = UiCamera();
			Engine.AddComponent<TitleSceneContext>(Add("SceneContext"), c => c.uiCamera = uiCamera);
			GameObject titleScreen = Screen<TitleScreenView>("titleScreen", uiCamera, true, view =>
			{
				view.buttonHolder = Add("buttonHolder", view.gameObject);
				view.qqMobileButton = Add("qqMobileButton", view.buttonHolder);
				view.weChatButton = Add("weChatButton", view.buttonHolder);
			});
			Screens(uiCamera, titleScreen);
		}
	
		/// <summary>Hidden tip objects for a loading screen to pick from.</summary>
		private static List<GameObject> Tips(string name, int count, GameObject parent)
		{
			List<GameObject> tips = new List<GameObject>();
			for (int i = 1; i <= count; i++)
			{
				GameObject tip = Add(name + i, parent);
				tip.SetActive(false);
				tips.Add(tip);
			}
			return tips;
		}

		/// <summary>The game loading scene: a tip, then the game scene.</summary>
		private static void GameLoading()
		{
			GameObject uiCamera = LoadingContext();
			Screen<GameLoadingScreenView>("GameLoadingScreen", uiCamera, true, view =>
			{
				view.sceneToLoad = SceneToLoad.GameScene;
				view.tips = Tips("tip", 3, view.gameObject);
				view.socialTips = Tips("socialTip", 2, view.gameObject);
			});
		}

		/// <summary>The menu loading scene, asked for on leaving a game: a tip, then the menu
		/// scene.</summary>
		private static void MenuLoading()
		{
			GameObject uiCamera = LoadingContext();
			Screen<MenuLoadingScreenView>("MenuLoadingScreen", uiCamera, true, view =>
			{
				view.sceneToLoad = MenuSceneToLoad.MenuScene;
				view.tips = Tips("tip", 3, view.gameObject);
			});
		}

		/// <summary>The intro scene: the intro movie and the screen with its skip button.</summary>
		private static void Intro()
		{
			GameObject uiCamera = LoadingContext();
			Add("IntroMovie").AddComponent<PlayIntroView>();
			Screen<IntroScreenView>("IntroScreen", uiCamera, true);
		}
	
		/// <summary>The treasure screen's eight treasures, each a panel and a model.</summary>
		private static List<UltimateMysteryBoxTreasureView> Treasures(GameObject screen)
		{
			List<UltimateMysteryBoxTreasureView> treasures = new List<UltimateMysteryBoxTreasureView>();
			foreach (UltimateMysteryBoxTreasure treasure in Enum.GetValues(typeof(UltimateMysteryBoxTreasure)))
			{
				GameObject asset = Add(treasure + "Model", screen);
				asset.SetActive(false);
				GameObject panel = Add(treasure + "Panel", screen);
				Engine.AddComponent<TreasurePanelView>(panel, p =>
				{
					p.treasure = treasure;
					p.tick = Add(treasure + "Tick", panel);
				});
				treasures.Add(new UltimateMysteryBoxTreasureView
				{
					treasure = treasure,
					treasurePanel = panel,
					treasureAsset = asset
				});
			}
			return treasures;
		}

		/// <summary>The weekly challenge screen's tokens: for each kind, its token and question
		/// mark, its reward icon and its count label.</summary>
		private static void WeeklyChallengeTokens(WeeklyChallengeScreenView view)
		{
			view.weeklyChallengeTokens = new List<WeeklyChallengeToken>();
			view.topRewardIcons = new List<GameObject>();
			view.tokenCountLabels = new List<GameObject>();
			for (int i = 1; i <= 36; i++)
			{
				GameObject token = Add("token" + i, view.gameObject);
				view.weeklyChallengeTokens.Add(new WeeklyChallengeToken
				{
					token = Add("token", token),
					questionMark = Add("questionMark", token)
				});
				view.topRewardIcons.Add(Add("rewardIcon" + i, token));
				GameObject count = Add("tokenCount" + i, token);
				count.AddComponent<UILabel>();
				view.tokenCountLabels.Add(count);
			}
		}

		/// <summary>The mission set's three goals on the goals panel, each with its tick and its
		/// progress.</summary>
		private static void MissionGoals(MissionGoalsScreenView view)
		{
			view.missionHolder = MissionHolder(view.gameObject);
		}

		/// <summary>A screen's mission holder with the set's three goals.</summary>
		private static GameObject MissionHolder(GameObject screen)
		{
			GameObject missionHolder = Add("missionHolder", screen);
			for (int i = 0; i < 3; i++)
			{
				GameObject goal = Add("goal" + (i + 1), missionHolder);
				int index = i;
				Engine.AddComponent<MissionGoalTickView>(goal, tick =>
				{
					tick.goal = index;
					tick.goalTick = Add("goalTick" + (index + 1), goal);
					tick.goalValue = Add("goalValue" + (index + 1), goal);
				});
				Engine.AddComponent<MissionGoalView>(goal, text =>
				{
					text.goal = index;
					text.goalText = Add("goalText" + (index + 1), goal);
				});
			}
			return missionHolder;
		}

		/// <summary>The level-up pop-up, hidden until the pop-up queue shows it.</summary>
		private static void LevelUp(LevelUpScreenView view)
		{
			GameObject holder = view.levelUpHolder = Add("levelUpHolder", view.gameObject);
			view.title = Add("levelUpTitle", holder);
			view.multiplierText = Add("levelUpMultiplier", holder);
			view.coins = Add("levelUpCoins", holder);
			view.coinsText = Add("levelUpCoinsText", view.coins);
			view.ruby = Add("levelUpRuby", holder);
			view.rubyText = Add("levelUpRubyText", view.ruby);
			holder.SetActive(false);
		}

		/// <summary>The daily challenge screen's five day panels.</summary>
		private static void DailyChallengeDays(DailyChallengeScreenView view)
		{
			for (int i = 0; i < 5; i++)
			{
				GameObject panel = Add("day" + (i + 1), view.gameObject);
				int day = i;
				Engine.AddComponent<DailyChallengePanelView>(panel, p =>
				{
					p.day = day;
					p.title = Add("dayTitle" + (day + 1), panel);
					p.tickSprite = Add("dayTick" + (day + 1), panel);
				});
			}
		}

		/// <summary>A hidden row for a list view to copy.</summary>
		private static GameObject Row<T>(string name, GameObject parent, Action<T> init = null) where T : Component
		{
			GameObject row = Add(name, parent);
			row.SetActive(false);
			Engine.AddComponent(row, init);
			return row;
		}

		/// <summary>The weekly scoreboard's two kinds of row: a player's, with its rank move, and a
		/// rank's.</summary>
		private static void WeeklyScoreBoardRows(WeeklyScoreBoardGameView view)
		{
			view.weeklyScoreBoardPanel = Row<WeeklyScoreBoardPanel>("weeklyScoreBoardPanel", view.gameObject, row =>
				row.weeklyScorePosition = new WeeklyScorePosition
				{
					upSprite = Add("upSprite", row.gameObject),
					downSprite = Add("downSprite", row.gameObject),
					sameSprite = Add("sameSprite", row.gameObject),
					newSprite = Add("newSprite", row.gameObject)
				});
			view.weeklyScoreBoardRankPanel = Row<WeeklyScoreBoardRankPanel>("weeklyScoreBoardRankPanel", view.gameObject);
		}

		/// <summary>The power-up screen's detail panel, a panel for each single-use boost in the shop
		/// and one for each timed power-up; each panel is its own button.</summary>
		private static void PowerUpPanels(PowerUpScreenView view)
		{
			Engine.AddComponent<PowerUpDrawView>(Add("powerUpDraw", view.gameObject), null);
			PowerUpSingleUse[] boosts = { PowerUpSingleUse.ClearArea, PowerUpSingleUse.SlowDown, PowerUpSingleUse.Cutlas,
				PowerUpSingleUse.AreaSkip, PowerUpSingleUse.ScoreBonus, PowerUpSingleUse.UltraAreaSkip };
			foreach (PowerUpSingleUse boost in boosts)
			{
				Engine.AddComponent<SingleUsePowerUpPanel>(Add(boost.ToString(), view.gameObject), p =>
				{
					p.powerUpSingleUse = boost;
					p.button = p.gameObject;
				});
			}
			foreach (PowerUp powerUp in Enum.GetValues(typeof(PowerUp)))
			{
				if (powerUp == PowerUp.None) continue;
				Engine.AddComponent<UpgradePowerUpPanel>(Add("upgrade" + powerUp, view.gameObject), p =>
				{
					p.powerUp = powerUp;
					p.button = p.gameObject;
				});
			}
		}

		/// <summary>A pop-up's holder, hidden until the pop-up queue shows it.</summary>
		private static GameObject PopUpHolder(string name, Component view)
		{
			GameObject holder = Add(name, view.gameObject);
			holder.SetActive(false);
			return holder;
		}

		/// <summary>
		/// The menu scene: the hub and its panels, the currency bars and every screen the menu
		/// opens, with its view where there is one.
		/// </summary>
		private static void Menu()
		{
			GameObject uiCamera = UiCamera();
			Engine.AddComponent<MenuSceneContext>(Add("SceneContext"), c => c.uiCamera = uiCamera);
			Add("softCurrencyBar", uiCamera).AddComponent<SoftCurrencyView>();
			Add("premiumCurrencyBar", uiCamera).AddComponent<PremiumCurrencyView>();
			Engine.AddComponent<PurchaseConfirmScreenView>(Add("purchaseConfirm", uiCamera), v => v.purchaseConfirmHolder = PopUpHolder("purchaseConfirmHolder", v));
			Engine.AddComponent<FreeRubyConfirmScreenView>(Add("freeRubyConfirm", uiCamera), v => v.holder = PopUpHolder("freeRubyHolder", v));
			Screens(uiCamera,
				Screen<DailyRewardScreenView>("dailyRewardScreen", uiCamera, false),
				Screen<MenuScreenView>("menuScreen", uiCamera, false),
				Screen<MissionGoalsScreenView>("goalsScreen", uiCamera, false, MissionGoals),
				Screen<LevelUpScreenView>("levelUpScreen", uiCamera, true, LevelUp),
				Screen<DailyChallengeScreenView>("dailyChallengeScreen", uiCamera, false, DailyChallengeDays),
				Screen<UltimateMysteryBoxScreenView>("ultimateMysteryBoxScreen", uiCamera, false),
				Screen<UltimateMysteryBoxPrizesScreenView>("ultimateMysteryBoxPrizesScreen", uiCamera, false),
				Screen<WeeklyScoreBoardGameView>("weeklyScoreBoardScreen", uiCamera, false, view =>
				{
					view.gameObject.AddComponent<WeeklyScoreBoardScreenView>();
					WeeklyScoreBoardRows(view);
					view.connectButton = Add("connectButton", view.connectHolder = Add("connectHolder", view.gameObject));
				}),
				Screen<WeeklyScoreBoardPrizeScreenView>("weeklyScoreBoardPrizeScreen", uiCamera, false),
				Screen<LeaderBoardScreenView>("leaderBoardScreen", uiCamera, false, view =>
				{
					view.leaderBoardPanel = Row<LeaderBoardPanel>("leaderBoardPanel", view.gameObject);
					view.connectButton = Add("connectButton", view.connectHolder = Add("connectHolder", view.gameObject));
				}),
				Screen<PlayWithYourFriendsScreenView>("playWithYourFriendsScreen", uiCamera, false),
				Screen<SettingsScreenView>("settingsScreen", uiCamera, false, view => view.scene = GameScenes.MainMenu),
				Screen<LanguageScreenView>("languageScreen", uiCamera, false),
				Screen<AboutUsScreenView>("aboutUsScreen", uiCamera, false),
				Screen<CharacterSelectScreenView>("characterSelectScreen", uiCamera, false),
				Screen<CutlassSelectScreenView>("cutlassSelectScreen", uiCamera, false),
				Screen<GunSelectScreenView>("gunSelectScreen", uiCamera, false),
				Screen<PowerUpScreenView>("powerUpScreen", uiCamera, false, PowerUpPanels),
				Screen<TreasureScreenView>("treasureScreen", uiCamera, false, view => view.treasures = Treasures(view.gameObject)),
				Screen<WeeklyChallengeScreenView>("weeklyChallengeScreen", uiCamera, false, WeeklyChallengeTokens),
				Screen<BuyMysteryBoxScreenView>("buyMysteryBox", uiCamera, false),
				Screen<EncyclopediaScreenView>("encyclopediaScreen", uiCamera, false),
				Screen<NewInUpdateScreenView>("newInUpdateScreenScreen", uiCamera, false),
				Screen<ProjectileSelectScreenView>("projectileSelectScreen", uiCamera, false),
				Screen<GetCoinsScreenView>("getCoinsScreen", uiCamera, false),
				Screen<GetFreeCoinsScreenView>("getFreeCoinsScreen", uiCamera, false),
				Screen<UpgradesScreenView>("upgradesScreen", uiCamera, false),
				Screen<MysteryBoxScreenView>("mysteryBoxScreen", uiCamera, false),
				Screen<MysteryBoxPrizesScreenView>("mysteryBoxPrizesScreen", uiCamera, false),
				Screen<TrialUpsellScreenView>("trialUpsellScreen", uiCamera, false),
				Screen<PlayerCharacterPromotionalPopUpView>("playerCharacterPromotionalPopUp", uiCamera, false, view =>
				{
					view.leftPirateType = PlayerCharacterType.dragon;
					view.rightPirateType = PlayerCharacterType.wolf;
				}),
				Screen<PlayerCutlassPromotionalPopUpView>("playerCutlassPromotionalPopUp", uiCamera, false, view =>
				{
					view.leftCutlssType = PlayerCutlassType.Samuri;
					view.rightCutlssType = PlayerCutlassType.Ukelele;
				}));
		}

		/// <summary>An area template from Resources, placed under its holder.</summary>
		private static GameObject Area(string name, GameObject holder)
		{
			GameObject area = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Areas/" + name));
			area.name = name;
			area.transform.parent = holder.transform;
			return area;
		}

		private static GameObject GroundTemplate(string name)
		{
			return (GameObject)Resources.Load("Prefabs/GroundTemplates/" + GroundTemplates.Jungle + "/" + name);
		}

		/// <summary>A hidden object for a view to copy.</summary>
		private static GameObject Template(string name, GameObject parent)
		{
			GameObject template = Add(name, parent);
			template.SetActive(false);
			return template;
		}

		/// <summary>Sets each of the view's object fields whose name starts so, and that is unset, to a
		/// new child of the parent.</summary>
		private static void Children(Component view, string prefix, GameObject parent)
		{
			foreach (FieldInfo field in view.GetType().GetFields())
			{
				if (field.FieldType == typeof(GameObject) && field.Name.StartsWith(prefix) && field.GetValue(view) == null)
				{
					field.SetValue(view, Add(field.Name, parent));
				}
			}
		}

		/// <summary>
		/// The game screen, the run's HUD: the bar of single-use boosts, each boost's holder in the
		/// grid with its button, count, loading bar, "add more" sign and grey overlay; the active
		/// power-up's icon and time bar (100 wide when full) with its upgrade stars; the banner that
		/// names a power-up as it starts.
		/// </summary>
		private static GameObject GameScreen(GameObject uiCamera)
		{
			GameObject gameScreen = Screen<GameScreenView>("gameScreen", uiCamera, false);
			Engine.AddComponent<TutorialScreenView>(Add("tutorialScreen", gameScreen), tutorial =>
				tutorial.popUpText = Add("popUpText", tutorial.popUp = Add("popUp", tutorial.gameObject)));
			Engine.AddComponent<PowerUpSingleUseView>(Add("powerUpSingleUse", gameScreen), view =>
			{
				view.grid = Add("grid", view.gameObject);
				foreach (string boost in new[] { "areaSkip", "scoreBonus", "ultraAreaSkip", "cutlass", "slowDown", "clearArea" })
				{
					GameObject holder = Add(boost + "Holder", view.grid);
					typeof(PowerUpSingleUseView).GetField(boost + "Holder").SetValue(view, holder);
					Children(view, boost, holder);
				}
			});
			Engine.AddComponent<PowerUpView>(Add("powerUp", gameScreen), view =>
			{
				view.barUI = Add("barUI", view.gameObject);
				view.barUI.AddComponent<UISprite>();
				view.barUI.transform.localScale = new Vector3(100f, 1f, 1f);
				view.upgradeButton = Add("upgradeButton", view.upgradeButtonHolder = Add("upgradeButtonHolder", view.gameObject));
				view.upgradeLevelFull = Template("upgradeLevelFull", view.gameObject);
				view.pointer = Add("pointer", view.tutorialHolder = Add("tutorialHolder", view.gameObject));
			});
			Engine.AddComponent<PowerUpActiveScreenView>(Add("powerUpActive", gameScreen), view =>
			{
				view.upgradeLevelFull = Template("upgradeLevelFull", view.gameObject);
				Children(view, "", view.powerUpActiveHolder = Add("powerUpActiveHolder", view.gameObject));
			});
			return gameScreen;
		}

		/// <summary>The not-enough-rubies screen's packs, each a button that buys its pack from the
		/// store.</summary>
		private static void RubyPacks(NotEnoughRubiesScreenView view)
		{
			foreach (FieldInfo field in typeof(NotEnoughRubiesScreenView).GetFields())
			{
				ExternalStoreItemID id;
				if (!Enum.TryParse(field.Name, true, out id)) continue;
				GameObject pack = Add(field.Name, view.gameObject);
				Engine.AddComponent<ExternalStoreItemButton>(pack, button => button.externalStoreItemID = id);
				field.SetValue(view, pack);
			}
		}

		/// <summary>
		/// The HUD's banners and tickers: the high score pop-up, the leaderboard ticker, and the
		/// daily and weekly challenges' counters and pop-ups (an icon for each kind of weekly token).
		/// </summary>
		private static void HighScoreLeaderBoardAndChallenges(GameObject gameScreen)
		{
			Engine.AddComponent<HighScoreScreenView>(Add("highScore", gameScreen), v => v.highScoreHolder = PopUpHolder("highScoreHolder", v));
			Engine.AddComponent<GameLeaderBoardScreenView>(Add("gameLeaderBoard", gameScreen), v => Children(v, "", v.leaderBoardHolder = PopUpHolder("leaderBoardHolder", v)));
			Engine.AddComponent<DailyChallengeGameMapView>(Add("dailyChallengeGameMap", gameScreen), v => Children(v, "", v.gameMapHolder = PopUpHolder("gameMapHolder", v)));
			Engine.AddComponent<DailyChallengePopUpView>(Add("dailyChallengePopUp", gameScreen), v => Children(v, "", v.dailyChallengePopUpHolder = PopUpHolder("dailyChallengePopUpHolder", v)));
			Engine.AddComponent<WeeklyChallengeGameView>(Add("weeklyChallengeGame", gameScreen), v =>
			{
				Children(v, "", v.challengeHolder = PopUpHolder("challengeHolder", v));
				v.icons = Tips("icon", 36, v.challengeHolder);
			});
			Engine.AddComponent<WeeklyChallengePopUpView>(Add("weeklyChallengePopUp", gameScreen), v =>
				v.icons = Tips("icon", 36, v.weeklyChallengePopUpHolder = PopUpHolder("weeklyChallengePopUpHolder", v)));
		}

		/// <summary>
		/// The game scene: the main camera, the game's screens, and the area generator with the
		/// run's area templates, all placed under the areas object that the run builds in.
		/// </summary>
		private static void Game()
		{
			GameObject mainCamera = Add("MainCamera");
			mainCamera.tag = "MainCamera";
			mainCamera.AddComponent<Camera>();
			GameObject uiCamera = UiCamera();
			Add("SceneContext").AddComponent<GameSceneContext>();
			GameObject gameScreen = GameScreen(uiCamera);
			HighScoreLeaderBoardAndChallenges(gameScreen);
			Screens(uiCamera,
				gameScreen,
				Add("popUpPanel", uiCamera),
				Screen<PowerupPromptScreenView>("powerUpPromptScreen", uiCamera, false),
				Screen<SplatScreenView>("splatScreen", uiCamera, false),
				Screen<RateAppScreenView>("rateAppScreen", uiCamera, false),
				Screen<BuyCutlassInGameScreenView>("buyCutlassGameScreen", uiCamera, false),
				Screen<PauseScreenView>("pauseScreen", uiCamera, false, view => view.missionHolder = MissionHolder(view.gameObject)),
				Screen<QuitScreenView>("quitScreen", uiCamera, false),
				Screen<ContinueScreenView>("contineScreen", uiCamera, false),
				Screen<GameOverScreenView>("gameOverScreen", uiCamera, false, view =>
				{
					view.shareGroup = Add("shareGroup", view.gameObject);
					view.postToFacebookButton = Add("postToFacebookButton", view.shareGroup);
					view.postToTwitterButton = Add("postToTwitterButton", view.shareGroup);
				}),
				Screen<UltimateMysteryBoxScreenView>("ultimateMysteryBoxScreen", uiCamera, false),
				Screen<UltimateMysteryBoxPrizesScreenView>("ultimateMysteryBoxPrizesScreen", uiCamera, false),
				Screen<MysteryBoxScreenView>("mysteryBoxScreen", uiCamera, false),
				Screen<MysteryBoxPrizesScreenView>("mysteryBoxPrizesScreen", uiCamera, false),
				Screen<LevelUpScreenView>("levelUpScreen", uiCamera, true, LevelUp),
				Screen<DoubleCoinsScreenView>("doubleCoinsScreen", uiCamera, false),
				Screen<SettingsScreenView>("settingsScreen", uiCamera, false, view => view.scene = GameScenes.Game),
				Screen<EncyclopediaScreenView>("encyclopediaScreen", uiCamera, false),
				Screen<GroundTemplateSelectScreenView>("groundTemplateSelectScreen", uiCamera, false),
				Screen<NotEnougCoinsScreenView>("notEnoughCoinsScreen", uiCamera, false),
				Screen<NotEnoughRubiesScreenView>("notEnoughRubiesScreen", uiCamera, false, RubyPacks),
				Screen<BuyPowerUpInGameScreenView>("buyPowerUpInGameScreen", uiCamera, false),
				Screen<UpgradePowerUpInGameScreenView>("upgradePowerUpInGameScreen", uiCamera, false));
			Engine.AddComponent<SiegeAreaScreenView>(Add("siegeAreaScreen", uiCamera), view =>
			{
				view.siegeText = Add("siegeText", view.siegeHolder = Add("siegeHolder", view.gameObject));
				view.siegeCounterText = Add("siegeCounterText", view.siegeCounterHolder = Add("siegeCounterHolder", view.gameObject));
			});
			Engine.AddComponent<BossBannerPopUpView>(Add("bossBannerPopUp", uiCamera), view =>
			{
				view.banner = Add("bossBanner", view.gameObject);
				view.title = Add("title", view.banner);
				view.bossName = Add("bossName", view.banner);
				view.alneVikLogo = Add("alneVikLogo", view.banner);
				view.tencentLogo = Add("tencentLogo", view.banner);
			});
			Engine.AddComponent<BossBannerComboPopUpView>(Add("bossBannerComboPopUp", uiCamera), view =>
				view.title = Add("title", view.banner = Add("bossBannerCombo", view.gameObject)));
			Engine.AddComponent<BossBannerTapPopUpView>(Add("bossBannerTapPopUp", uiCamera), view =>
			{
				view.banner = Add("bossBannerTap", view.gameObject);
				view.title = Add("title", view.banner);
				view.background = Add("background", view.banner);
			});
			Add("CameraMediator").AddComponent<CameraMediator>();
			Engine.AddComponent<ExitMediator>(Add("ExitMediator"), exit =>
			{
				exit.pressurePadsCoveredToEndArea = 2;
				exit.flipTilesRotatedToEndArea = 2;
			});
			GameObject areas = Add("Areas");
			GameObject normalAreas = Add("NormalAreas", areas);
			GameObject siegeAreas = Add("SiegeAreas", areas);
			Engine.AddComponent<GenerateRandomAreaMediator>(Add("AreaGenerator"), generator =>
			{
				generator.areaOutputObject = areas;
				generator.introArea = Area("IntroArea", areas);
				generator.areas = normalAreas;
				Area("Area1", normalAreas);
				Area("Area2", normalAreas);
				Area("ExitArea", normalAreas);
				generator.siegeAreas = siegeAreas;
				Area("SiegeArea1", siegeAreas);
				generator.warpArea = Area("WarpArea", areas);
				generator.cannonBossArea = Area("CannonBossArea", areas);
				generator.krakenBossArea = Area("KrakenBossArea", areas);
				generator.dailyChallengeArea = Area("DailyChallengeArea", areas);
				generator.tutorialAreas = new List<GameObject> { Area("TutorialArea1", areas) };
				generator.groundTemplates = new List<GameObject> { GroundTemplate("Ground01"), GroundTemplate("Ground02") };
				generator.bossGroundTemplate = GroundTemplate("GroundBoss");
				generator.warpAreaMod = 5;
				generator.krakenBossAtArea = 12;
				generator.cannonBossAtArea = 24;
			});
		}
	}
}
