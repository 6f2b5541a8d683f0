/*
 * Prepares and starts the game scene. The constructor first clears messenger state, frees
 * unreferenced assets, fixes the frame rate and sets up tweening. SetupContainer then registers
 * every contract as a single instance in a new container, and StartGame builds those instances in
 * a fixed order: services first, then the player's gear, pools, scene and area controllers,
 * gameplay, screens, missions, the remaining controllers and the per-frame tickables. Bindings
 * must all exist before StartGame runs, because each Build resolves its dependencies through them,
 * and the order of Build calls decides which objects exist when a later constructor runs.
 */
using Backend.Ios;
using Backend.Shared.Network;
using Controllers.Adverts;
using IoC;
using Models.Adverts;
using Services.PermanentData;
using UnityEngine;

/// <summary>
/// Context root for the game scene: the run's controllers, presentations, models, factories and
/// services. All wiring is done in the constructor, so the container is complete before the
/// scene's mediators start.
/// </summary>
public class GameMain : IContextRoot
{
	public GameMain()
	{
		// Runs before anything is built, so listeners that the controllers below add while being
		// built are not cleared by it.
		Messenger.Cleanup();
		// Unity's call that frees assets no longer referenced, such as those of the scene left
		// behind; it completes asynchronously, so nothing here waits on it.
		Resources.UnloadUnusedAssets();
		// Fixes the target frame rate at 60 through the shared FrameRateManager before the game
		// starts.
		FrameRateManager.SetDeviceFrameRate();
		// Tweening is initialised before the container is filled, so objects built in StartGame
		// can start tweens as they are constructed.
		Holoville.HOTween.HOTween.Init(true);
		// Must run before StartGame: every Build call there needs the binding registered here, and
		// a contract that is built but not bound cannot be resolved.
		SetupContainer();
		StartGame();
	}

	/// <summary>
	/// Only SetupContainer assigns it; outside code reads it through the IContextRoot contract.
	/// </summary>
	public IContainer container { get; private set; }

	/// <summary>
	/// Only registers types and creates no game objects; instances are made by the Build calls in
	/// StartGame or when another object needs one injected.
	/// </summary>
	void SetupContainer() {

		// A fresh container each time the root is constructed, so no binding or instance carries
		// over from a previous scene root.
		container = new UnityContainer();

		//SERVICES
		container.Bind<Command.ICommandFactory>().AsSingle<Command.CommandFactory>();
		// FreeCurrencyModel, bound further down, reads and sets its reward flags through this
		// service.
		container.Bind<IPermanentDataService>().AsSingle<Services.PermanentData.PermanentDataService>();
		// GameSceneContext saves through this contract when the app is paused and calls Quit on it
		// when the app exits, so it is bound to the encrypted player prefs store.
		container.Bind<IStoreDataService>().AsSingle<Services.PermanentData.EncryptedPlayerPrefs>();
		container.Bind<ISendMessage>().AsSingle<SendMessageToServer>();
		container.Bind<BackButtonManager>().AsSingle();

		//TENCENT
		container.Bind<IAnalytics>().AsSingle<TencentAnalytics>();
		container.Bind<IPlayerPrefs>().AsSingle<PlayerPrefsDefaultAndroid>();
		container.Bind<IAchievementLeaderboard>().AsSingle<TencentAchievements>();
		// Three advert contracts are bound to the same implementation type, each with its own
		// binding.
		container.Bind<IPopUpAdvert>().AsSingle<TencentAdsService>();
		container.Bind<IWatchVideoAdvert>().AsSingle<TencentAdsService>();
		container.Bind<IBannerAd>().AsSingle<TencentAdsService>();
		container.Bind<Backend.IBackend>().AsSingle<TencentBackendHandler>();
		container.Bind<IShareService>().AsSingle<TencentShareService>();
		container.Bind<IExternalStorePurchase>().AsSingle<TencentInAppPurchase>();
		container.Bind<IPushNotification>().AsSingle<TencentPushNotifications>();
		container.Bind<ILeaderBoardService>().AsSingle<TencentLeaderBoardService>();
		container.Bind<ITencentPlatform>().AsSingle<TencentPlatformService>();
		container.Bind<IPaymentModel>().AsSingle<TencentPaymentModel>();
		container.Bind<IShowAlert>().AsSingle<TencentNativeAlert>();

		//BACKEND
		container.Bind<BackendController>().AsSingle();
		// The user account controller and model are bound here, but the controller is built only
		// near the end of StartGame.
		container.Bind<UserAccountController>().AsSingle();
		container.Bind<UserAccountModel>().AsSingle();

		//SALE EVENT
		container.Bind<SaleEventsModel>().AsSingle();

		//SHARE
		container.Bind<ShareController>().AsSingle();

		//SCENES
		container.Bind<SceneModel>().AsSingle();
		// The scene factory is bound next to the scene controller; StartGame builds the factory
		// first.
		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();

		//AREAS
		container.Bind<IGenerateAreaModel>().AsSingle<GenerateAreaModel>();
		// The area group pairs each model with its controller; the models get no Build call of
		// their own in StartGame.
		container.Bind<AreaModel>().AsSingle();
		container.Bind<AreaController>().AsSingle();
		container.Bind<GenerateAreasController>().AsSingle();
		container.Bind<GroundTemplatesModel>().AsSingle();
		container.Bind<GroundTemplatesController>().AsSingle();
		container.Bind<ExitModel>().AsSingle();
		container.Bind<ExitController>().AsSingle();
		container.Bind<DifficultyModel>().AsSingle();
		container.Bind<DifficultyController>().AsSingle();
		// The tile grid model and controller are bound here; actors that opt out of the grid, like
		// InGamePowerUp, set addToTileGrid to false before their base Init.
		container.Bind<TileGridModel>().AsSingle();
		container.Bind<TileGridController>().AsSingle();

		//CAMERA
		container.Bind<CameraModel>().AsSingle();
		container.Bind<CameraController>().AsSingle();

		//GAMEPLAY
		container.Bind<GameStateModel>().AsSingle();
		container.Bind<GameStateController>().AsSingle();
		container.Bind<TouchManager>().AsSingle();
		container.Bind<TargetModel>().AsSingle();
		container.Bind<TargetController>().AsSingle();
		container.Bind<ActorModel>().AsSingle();
		container.Bind<ActorController>().AsSingle();
		// The actor and projectile factories are bound by interface, so other code asks for the
		// contract and this line picks the concrete factory.
		container.Bind<IActorFactory>().AsSingle<ActorFactory>();
		container.Bind<IEnemyProjectilesFactory>().AsSingle<EnemyProjectilesFactory>();
		container.Bind<EnemyProjectileController>().AsSingle();
		container.Bind<IPlayerProjectileFactory>().AsSingle<PlayerBombProjetileFactory>();
		container.Bind<IPowerUpFactory>().AsSingle<InGamePowerUpFactory>();
		container.Bind<EnemyProjectilesModel>().AsSingle();
		container.Bind<CannonBossModel>().AsSingle();
		container.Bind<KrakenBossModel>().AsSingle();
		container.Bind<EffectsModel>().AsSingle();
		container.Bind<EffectsController>().AsSingle();
		container.Bind<ScoreModel>().AsSingle();
		container.Bind<ScoreController>().AsSingle();
		container.Bind<ComboModel>().AsSingle();
		container.Bind<ComboController>().AsSingle();
		container.Bind<CoinsModel>().AsSingle();
		container.Bind<CoinComboModel>().AsSingle();
		container.Bind<CoinController>().AsSingle();
		container.Bind<PopUpTextModel>().AsSingle();
		container.Bind<PopUpLabelController>().AsSingle();
		container.Bind<PremiumCurrencyModel>().AsSingle();
		// GetFreeValue on this model pays premium currency for the play-with-friends action and
		// coins for every other type.
		container.Bind<FreeCurrencyModel>().AsSingle();

		//SCREEN
		container.Bind<ScreenModel>().AsSingle();
		// The screen controller is bound ahead of the presentations it coordinates.
		container.Bind<ScreenController>().AsSingle();
		container.Bind<NotEnoughCurrencyController>().AsSingle();
		container.Bind<GameScreenPresentation>().AsSingle();
		container.Bind<PauseScreenPresentation>().AsSingle();
		container.Bind<QuitScreenPresentation>().AsSingle();
		container.Bind<ContinueScreenPresentation>().AsSingle();
		container.Bind<GameOverScreenPresentation>().AsSingle();
		container.Bind<GameLeaderBoardScreenPresentation>().AsSingle();
		container.Bind<GroundTemplateSelectScreenPresentation>().AsSingle();
		container.Bind<DoubleCoinsScreenPresentation>().AsSingle();
		container.Bind<HighScoreScreenPresentation>().AsSingle();
		container.Bind<PowerupPromptScreenPresentation>().AsSingle();
		container.Bind<SplatScreenPresentation>().AsSingle();
		container.Bind<WeeklyChallengeGamePresentation>().AsSingle();
		container.Bind<RateAppScreenPresentation>().AsSingle();
		container.Bind<NotEnoughCoinsScreenPresentation>().AsSingle();
		container.Bind<NotEnoughRubiesScreenPresentation>().AsSingle();
		container.Bind<BuyPowerUpInGameScreenPresentation>().AsSingle();
		container.Bind<UpgradePowerUpInGameScreenPresentation>().AsSingle();
		container.Bind<UltimateMysteryBoxPrizesScreenPresentation>().AsSingle();
		container.Bind<UltimateMysteryBoxScreenPresentation>().AsSingle();
		container.Bind<MysteryBoxScreenPresentation>().AsSingle();
		container.Bind<MysteryBoxPrizesScreenPresentation>().AsSingle();
		container.Bind<LevelUpScreenPresentation>().AsSingle();
		container.Bind<BossBannerPopUpPresentation>().AsSingle();
		container.Bind<BossBannerComboPopUpPresentation>().AsSingle();
		container.Bind<BossBannerTapPopUpPresentation>().AsSingle();
		container.Bind<DailyChallengeGameMapPresentation>().AsSingle();
		container.Bind<DailyChallengePopUpPresentation>().AsSingle();
		container.Bind<BuyCutlassInGameScreenPresentation>().AsSingle();
		// A controller bound among the presentations, next to the buy-cutlass screen it goes with.
		container.Bind<BuyCutlassInGameController>().AsSingle();
		container.Bind<SettingsScreenPresentation>().AsSingle();
		container.Bind<LanguageScreenPresentation>().AsSingle();
		container.Bind<EncyclopediaScreenPresentation>().AsSingle();
		container.Bind<MenuScreenPresentation>().AsSingle();
		container.Bind<MenuScreenModel>().AsSingle();

		//MISSION
		container.Bind<DailyChallengeModel>().AsSingle();
		container.Bind<DailyChallengeController>().AsSingle();
		container.Bind<MissionModel>().AsSingle();
		container.Bind<MissionController>().AsSingle();
		// The mission goal command factory is bound with the mission model and controller.
		container.Bind<MissionGoalCommandFactory>().AsSingle();

		//PAYMENT
		container.Bind<InternalPaymentController>().AsSingle();
		// Internal and external payment controllers are separate bindings; both are built in
		// StartGame's controller group.
		container.Bind<ExternalPaymentController>().AsSingle();
		container.Bind<BuyCurrencyInGameModel>().AsSingle();

		//MODS
		container.Bind<PlayerCharactersController>().AsSingle();
		container.Bind<PlayerCharactersModel>().AsSingle();
		container.Bind<PlayerCutlassController>().AsSingle();
		container.Bind<PlayerCutlassModel>().AsSingle();
		container.Bind<PlayerProjectileController>().AsSingle();
		container.Bind<PlayerProjectileModel>().AsSingle();
		container.Bind<PlayerGunController>().AsSingle();
		container.Bind<PlayerGunModel>().AsSingle();
		container.Bind<PlayerController>().AsSingle();
		// The player's parts (characters, cutlass, projectile, gun) each get a model and
		// controller, and the player itself is bound last.
		container.Bind<PlayerModel>().AsSingle();

		//ATLAS
		container.Bind<AtlasModel>().AsSingle();

		//LEADERBOARD
		container.Bind<LeaderboardController>().AsSingle();
		container.Bind<LeaderboardModel>().AsSingle();
		container.Bind<WeeklyScoreBoardController>().AsSingle();
		container.Bind<WeeklyScoreBoardModel>().AsSingle();

		//ACHIEVEMENT
		container.Bind<AchievementsController>().AsSingle();

		//POWER UPS
		container.Bind<PowerUpController>().AsSingle();
		container.Bind<PowerUpModel>().AsSingle();
		container.Bind<PowerUpUpgradeModel>().AsSingle();
		container.Bind<PowerUpSingleUseModel>().AsSingle();

		//TUTORIAL
		container.Bind<TutorialModel>().AsSingle();
		container.Bind<TutorialController>().AsSingle();

		//MYSTERY BOX
		container.Bind<MysteryBoxModel>().AsSingle();
		container.Bind<MysteryBoxController>().AsSingle();
		container.Bind<UltimateMysteryBoxModel>().AsSingle();
		container.Bind<UnlockTokenModel>().AsSingle();

		//OBJECT POOL
		container.Bind<ObjectPoolModel>().AsSingle();
		// The pool model and its controller are bound together; StartGame builds the controller
		// after the player's gear.
		container.Bind<GameObjectPoolController>().AsSingle();

		//AUDIO
		container.Bind<AudioModel>().AsSingle();
		container.Bind<AudioController>().AsSingle();

		//POP UP QUEUE
		container.Bind<PopUpQueueModel>().AsSingle();
		container.Bind<PopUpQueueController>().AsSingle();

		//LEVEL UP
		container.Bind<LevelUpController>().AsSingle();

		//ADS
		container.Bind<AdvertController>().AsSingle();
		// The advert controller and model are bound separately from the advert services in the
		// platform group above.
		container.Bind<AdvertModel>().AsSingle();

		//RATE APP
		container.Bind<RateAppModel>().AsSingle();
		container.Bind<RateAppController>().AsSingle();

		//SETTINGS
		container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();

		//LANGUAGE
		container.Bind<LanguageModel>().AsSingle();
		container.Bind<LanguageController>().AsSingle();

		//WEEKLY CHALLENGE
		container.Bind<WeeklyChallengeController>().AsSingle();
		// The weekly challenge controller is built late in StartGame, after the mission group.
		container.Bind<WeeklyChallengeModel>().AsSingle();
	}

	/// <summary>
	/// The player's items are set up first and the pools filled next, since the pools load the
	/// equipped projectile and the areas take their objects from them; the controllers that listen
	/// to the scene's mediators are built before those start.
	/// </summary>
	void StartGame() {

		//INIT SERVICES
		container.Build<BackendController>();
		// Service contracts are built before any controller, so each exists before the controllers
		// that depend on it.
		container.Build<Command.ICommandFactory>();
		container.Build<IPermanentDataService>();
		container.Build<IStoreDataService>();
		container.Build<IShareService>();
		container.Build<IAnalytics>();
		container.Build<IExternalStorePurchase>();
		container.Build<IShowAlert>();
		container.Build<ILeaderBoardService>();
		container.Build<IAchievementLeaderboard>();
		container.Build<IPopUpAdvert>();
		container.Build<IWatchVideoAdvert>();
		container.Build<IPushNotification>();

		//MODS
		container.Build<PlayerCharactersController>();
		// The cutlass, projectile and gun controllers follow the characters controller, and
		// PlayerController is built after all of its parts.
		container.Build<PlayerCutlassController>();
		container.Build<PlayerProjectileController>();
		container.Build<PlayerGunController>();
		container.Build<PlayerController>();

		//OBJECT POOL
		container.Build<GameObjectPoolController>();

		//SCENES
		container.Build<ShareController>();
		container.Build<SceneFactory>();
		// The scene factory is built before the scene controller, so the factory already exists
		// when the controller is constructed.
		container.Build<SceneController>();

		//AREAS
		container.Build<AreaController>();
		// Area generation follows the area controller; the ground template, exit, difficulty and
		// tile grid controllers come next, then the camera.
		container.Build<GenerateAreasController>();
		container.Build<GroundTemplatesController>();
		container.Build<ExitController>();
		container.Build<DifficultyController>();
		container.Build<TileGridController>();
		container.Build<CameraController>();

		//GAMEPLAY
		container.Build<GameStateController>();
		// Gameplay controllers are built after the areas and camera they work on.
		container.Build<ActorController>();
		container.Build<EnemyProjectileController>();
		container.Build<ScoreController>();
		container.Build<EffectsController>();
		container.Build<ComboController>();
		container.Build<CoinController>();
		container.Build<PopUpLabelController>();

		//LEADERBOARD, which answers the in-game leaderboard's request as it is built
		container.Build<LeaderboardController>();

		//SCREENS
		container.Build<ScreenController>();
		// Built before the presentations, so it already exists when the not-enough-coins and
		// not-enough-rubies screens are created.
		container.Build<NotEnoughCurrencyController>();
		// Presentations are built here rather than on first use, so each is constructed before the
		// scene's mediators start.
		container.Build<GameScreenPresentation>();
		container.Build<PauseScreenPresentation>();
		container.Build<QuitScreenPresentation>();
		container.Build<ContinueScreenPresentation>();
		container.Build<GameOverScreenPresentation>();
		container.Build<GameLeaderBoardScreenPresentation>();
		container.Build<GroundTemplateSelectScreenPresentation>();
		container.Build<DoubleCoinsScreenPresentation>();
		container.Build<HighScoreScreenPresentation>();
		container.Build<PowerupPromptScreenPresentation>();
		container.Build<SplatScreenPresentation>();
		container.Build<WeeklyChallengeGamePresentation>();
		container.Build<RateAppScreenPresentation>();
		container.Build<NotEnoughCoinsScreenPresentation>();
		container.Build<NotEnoughRubiesScreenPresentation>();
		container.Build<BuyPowerUpInGameScreenPresentation>();
		container.Build<UpgradePowerUpInGameScreenPresentation>();
		container.Build<UltimateMysteryBoxPrizesScreenPresentation>();
		container.Build<UltimateMysteryBoxScreenPresentation>();
		container.Build<MysteryBoxScreenPresentation>();
		container.Build<MysteryBoxPrizesScreenPresentation>();
		container.Build<LevelUpScreenPresentation>();
		container.Build<BossBannerPopUpPresentation>();
		container.Build<BossBannerComboPopUpPresentation>();
		container.Build<BossBannerTapPopUpPresentation>();
		container.Build<DailyChallengeGameMapPresentation>();
		container.Build<DailyChallengePopUpPresentation>();
		container.Build<BuyCutlassInGameScreenPresentation>();
		// This controller is built right after its screen presentation.
		container.Build<BuyCutlassInGameController>();
		container.Build<SettingsScreenPresentation>();
		container.Build<EncyclopediaScreenPresentation>();

		//MISSION
		container.Build<DailyChallengeController>();
		container.Build<MissionController>();
		// The goal command factory is built after the mission controller.
		container.Build<MissionGoalCommandFactory>();

		//CONTROLLERS
		container.Build<InternalPaymentController>();
		container.Build<ExternalPaymentController>();
		container.Build<WeeklyScoreBoardController>();
		container.Build<AchievementsController>();
		container.Build<TutorialController>();
		container.Build<MysteryBoxController>();
		container.Build<PopUpQueueController>();
		container.Build<LevelUpController>();
		container.Build<AdvertController>();
		container.Build<RateAppController>();
		container.Build<SettingsController>();
		container.Build<LanguageController>();
		container.Build<WeeklyChallengeController>();
		// The user account controller is built last among the controllers, well after the backend
		// controller at the start of StartGame.
		container.Build<UserAccountController>();

		//TICKABLES
		TickEngine engine = new TickEngine();
		engine.Add(container.Build<AudioController>());
		engine.Add(container.Build<BackButtonManager>());
		engine.Add(container.Build<PowerUpController>());
		// PlayerProjectileController is already built with the player's gear; with a single
		// binding, this Build returns that same instance to register.
		engine.Add(container.Build<PlayerProjectileController>());
		engine.Add(container.Build<TargetController>());
		engine.Add(container.Build<TouchManager>());

		// The platform service is the final Build, made only after every controller and tickable
		// above exists.
		container.Build<ITencentPlatform>();
	}
}
