/*
 * Composition root for the main menu scene. The constructor clears event and asset state, builds a
 * dependency container, binds every service, model, controller and screen presentation the menu
 * uses, and then builds the ones that must exist up front. Interfaces are mapped to
 * platform-specific implementations, while concrete classes are bound to themselves. Controllers
 * such as AchievementsController register Messenger listeners when built, so the opening
 * broadcasts are sent only after StartGame finishes. Two of the built objects are also added to a
 * TickEngine.
 */
using Backend.Ios;
using Backend.Shared.Network;
using Controllers.Adverts;
using IoC;
using Models.Adverts;
using Services.PermanentData;
using UnityEngine;

public class MenuMain : IContextRoot
{
	/// <summary>
	/// Order matters here. Bus cleanup runs before any listener is added, bindings must exist
	/// before anything is built, and the broadcasts come last so that listeners built in StartGame
	/// receive them.
	/// </summary>
	public MenuMain()
	{
		Messenger.Cleanup();
		// Asks Unity to unload assets that nothing references any more; the call returns an
		// asynchronous operation that is not awaited here.
		Resources.UnloadUnusedAssets();
		// Unlike the title and loading roots, which set 60 fps directly, this root takes its frame
		// rate from FrameRateManager.
		FrameRateManager.SetDeviceFrameRate();
		// HOTween is initialised before SetupContainer and StartGame, so it is ready for anything
		// those methods build.
		Holoville.HOTween.HOTween.Init(true);
		SetupContainer();
		StartGame();
		// EXTERNAL_GET_ITEMS_FOR_SALE follows the music event, and both rely on listeners created
		// during StartGame.
		Messenger.Broadcast("PLAY_MENU_MUSIC");
		Messenger.Broadcast("EXTERNAL_GET_ITEMS_FOR_SALE");
	}

	/// <summary>
	/// Holds the container created in SetupContainer. It is null until the constructor reaches that
	/// call, and only this class can replace it.
	/// </summary>
	public IContainer container { get; private set; }

	/// <summary>
	/// Only declares bindings; the objects themselves are requested later in StartGame. Interface
	/// bindings name their concrete class with AsSingle&lt;T&gt;, while concrete classes use
	/// AsSingle() with no argument.
	/// </summary>
	void SetupContainer() {

		// Each construction of MenuMain creates a new container and replaces any previous one held
		// by the property.
		container = new UnityContainer();

		//SERVICES
		container.Bind<Command.ICommandFactory>().AsSingle<Command.CommandFactory>();
		container.Bind<IPermanentDataService>().AsSingle<Services.PermanentData.PermanentDataService>();
		// These are two separate data services. IStoreDataService is the one MenuSceneContext
		// calls Save and Quit on.
		container.Bind<IStoreDataService>().AsSingle<Services.PermanentData.EncryptedPlayerPrefs>();

		container.Bind<ISendMessage>().AsSingle<SendMessageToServer>();
		// Bound as a concrete class; StartGame builds it near the end and adds it to the tick
		// engine.
		container.Bind<BackButtonManager>().AsSingle();

		//TENCENT
		container.Bind<IAnalytics>().AsSingle<TencentAnalytics>();
		container.Bind<IPlayerPrefs>().AsSingle<PlayerPrefsDefaultAndroid>();
		// AchievementsController's show and award commands call this service.
		container.Bind<IAchievementLeaderboard>().AsSingle<TencentAchievements>();
		// Three advert interfaces name the same concrete class.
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

		//SALE EVENT
		container.Bind<SaleEventsModel>().AsSingle();

		//SHARE
		container.Bind<ShareController>().AsSingle();

		//SCENES
		container.Bind<SceneModel>().AsSingle();
		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();

		//GAMEPLAY
		container.Bind<ActorModel>().AsSingle();
		container.Bind<AreaModel>().AsSingle();
		container.Bind<CoinsModel>().AsSingle();
		container.Bind<PremiumCurrencyModel>().AsSingle();
		container.Bind<ScoreModel>().AsSingle();
		container.Bind<ComboModel>().AsSingle();
		container.Bind<FreeCurrencyModel>().AsSingle();

		//SCREEN
		container.Bind<ScreenModel>().AsSingle();
		container.Bind<MenuScreenModel>().AsSingle();

		container.Bind<MenuScreenPresentation>().AsSingle();
		container.Bind<GetCoinsScreenPresentation>().AsSingle();
		container.Bind<GetFreeCoinsScreenPresentation>().AsSingle();
		container.Bind<UpgradesScreenPresentation>().AsSingle();
		container.Bind<GoalsScreenPresentation>().AsSingle();
		container.Bind<NotEnoughCurrencyController>().AsSingle();

		container.Bind<CharacterSelectScreenPresentation>().AsSingle();
		container.Bind<CutlassSelectScreenPresentation>().AsSingle();
		container.Bind<ProjectileSelectScreenPresentation>().AsSingle();
		container.Bind<GunSelectScreenPresentation>().AsSingle();
		container.Bind<MysteryBoxScreenPresentation>().AsSingle();
		container.Bind<MysteryBoxPrizesScreenPresentation>().AsSingle();
		container.Bind<PurchaseScreenPresentation>().AsSingle();
		container.Bind<LeaderBoardScreenPresentation>().AsSingle();
		container.Bind<EncyclopediaScreenPresentation>().AsSingle();
		container.Bind<LevelUpScreenPresentation>().AsSingle();

		container.Bind<SettingsScreenPresentation>().AsSingle();
		container.Bind<LanguageScreenPresentation>().AsSingle();
		container.Bind<AboutUsScreenPresentation>().AsSingle();
		container.Bind<PowerUpScreenPresentation>().AsSingle();
		container.Bind<PurchaseConfirmScreenPresentation>().AsSingle();
		container.Bind<FreeRubyConfirmScreenPresentation>().AsSingle();
		container.Bind<TrialUpsellScreenPresentation>().AsSingle();

		container.Bind<DailyRewardScreenPresentation>().AsSingle();
		container.Bind<DailyRewardController>().AsSingle();
		container.Bind<DailyRewardModel>().AsSingle();

		container.Bind<PlayWithYourFriendsScreenPresentation>().AsSingle();
		container.Bind<PlayWithYourFriendsController>().AsSingle();

		container.Bind<NewInUpdateScreenPresentation>().AsSingle();
		container.Bind<TreasureScreenPresentation>().AsSingle();

		//MISSION
		container.Bind<DailyChallengeModel>().AsSingle();
		container.Bind<DailyChallengeController>().AsSingle();
		container.Bind<DailyChallengeScreenPresentation>().AsSingle();
		container.Bind<MissionModel>().AsSingle();
		container.Bind<MissionController>().AsSingle();
		container.Bind<MissionGoalCommandFactory>().AsSingle();
		
		//PAYMENT
		container.Bind<InternalPaymentController>().AsSingle();
		container.Bind<ExternalPaymentController>().AsSingle();

		//MODS
		container.Bind<PlayerCharactersController>().AsSingle();
		// PlayerCharactersModel supplies the owned and total character counts used by the pirate
		// unlock check.
		container.Bind<PlayerCharactersModel>().AsSingle();
		container.Bind<PlayerCutlassController>().AsSingle();
		container.Bind<PlayerCutlassModel>().AsSingle();
		container.Bind<PlayerProjectileController>().AsSingle();
		container.Bind<PlayerProjectileModel>().AsSingle();
		container.Bind<PlayerGunController>().AsSingle();
		container.Bind<PlayerGunModel>().AsSingle();
		container.Bind<PlayerController>().AsSingle();
		container.Bind<PlayerModel>().AsSingle();


		//ATLAS
		container.Bind<AtlasModel>().AsSingle();

		//LEADERBOARD
		container.Bind<LeaderboardController>().AsSingle();
		container.Bind<LeaderboardModel>().AsSingle();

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
		container.Bind<UltimateMysteryBoxScreenPresentation>().AsSingle();
		container.Bind<UltimateMysteryBoxPrizesScreenPresentation>().AsSingle();

		//OBJECT POOL
		container.Bind<ObjectPoolModel>().AsSingle();
		container.Bind<MenuObjectPoolController>().AsSingle();

		//AUDIO
		container.Bind<AudioModel>().AsSingle();
		container.Bind<AudioController>().AsSingle();

		//POP UP QUEUE
		container.Bind<UnlockTokenModel>().AsSingle();
		container.Bind<PopUpQueueModel>().AsSingle();
		container.Bind<PopUpQueueController>().AsSingle();

		//SCREEN CONTROLLER
		container.Bind<ScreenController>().AsSingle();

		//LevelUp
		container.Bind<LevelUpController>().AsSingle();

		//ADS
		container.Bind<AdvertController>().AsSingle();

		//SETTINGS
		container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();

		//LANGUAGE
		container.Bind<LanguageModel>().AsSingle();
		container.Bind<LanguageController>().AsSingle();
		container.Bind<UltimateMysteryBoxModel>().AsSingle();

		//WEEKLY CHALLENGE
		container.Bind<WeeklyChallengeScreenPresentation>().AsSingle();
		container.Bind<WeeklyChallengeController>().AsSingle();
		container.Bind<WeeklyChallengeModel>().AsSingle();

		container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();

		container.Bind<PlayerCharacterPromotionalPopUpPresentation>().AsSingle();
		container.Bind<PlayerCutlassPromotionalPopUpPresentation>().AsSingle();
		container.Bind<BuyMysteryBoxScreenPresentation>().AsSingle();
		container.Bind<GameStateModel>().AsSingle();
		container.Bind<AdvertModel>().AsSingle();

		//USER
		container.Bind<UserAccountController>().AsSingle();
		container.Bind<UserAccountModel>().AsSingle();

		//SCOREBOARD
		container.Bind<WeeklyScoreBoardController>().AsSingle();
		container.Bind<WeeklyScoreBoardModel>().AsSingle();

		container.Bind<WeeklyScoreBoardScreenPresentation>().AsSingle();
		container.Bind<WeeklyScoreBoardPrizeScreenPresentation>().AsSingle();

		// Buy Currency in Game
		container.Bind<BuyCurrencyInGameModel>().AsSingle();

		container.Bind<SaleEventsController>().AsSingle();
	}

	/// <summary>
	/// Requests instances in a fixed order: services first, then scenes, screen presentations and
	/// controllers, and finally the ticked objects and the platform service.
	/// </summary>
	void StartGame() {

		//INIT SERVICES
		container.Build<BackendController>();

		// The command factory is built before AchievementsController, which uses it in OnInject.
		container.Build<Command.ICommandFactory>();
		container.Build<IPermanentDataService>();
		container.Build<IStoreDataService>();
		container.Build<IShareService>();
		container.Build<IAnalytics>();
		container.Build<IExternalStorePurchase>();
		container.Build<IShowAlert>();
		container.Build<ILeaderBoardService>();
		// Built ahead of AchievementsController, whose commands are injected with this service.
		container.Build<IAchievementLeaderboard>();
		container.Build<IPopUpAdvert>();
		container.Build<IWatchVideoAdvert>();
		container.Build<IPushNotification>();

		//INIT GAMEPLAY
		container.Build<AreaModel>();

		//SHARE
		container.Build<ShareController>();

		//SCENES
		container.Build<SceneFactory>();
		container.Build<SceneController>();

		// Presentations are built before ScreenController, which comes later in this method.
		container.Build<MenuScreenPresentation>();
		container.Build<GetCoinsScreenPresentation>();
		container.Build<GetFreeCoinsScreenPresentation>();
		container.Build<UpgradesScreenPresentation>();
		container.Build<GoalsScreenPresentation>();
		container.Build<NotEnoughCurrencyController>();

		container.Build<CharacterSelectScreenPresentation>();
		container.Build<CutlassSelectScreenPresentation>();
		container.Build<ProjectileSelectScreenPresentation>();
		container.Build<GunSelectScreenPresentation>();

		container.Build<MysteryBoxScreenPresentation>();
		container.Build<MysteryBoxPrizesScreenPresentation>();
		container.Build<PurchaseScreenPresentation>();
		container.Build<LeaderBoardScreenPresentation>();
		container.Build<EncyclopediaScreenPresentation>();
		container.Build<LevelUpScreenPresentation>();
		container.Build<PlayWithYourFriendsScreenPresentation>();
		container.Build<NewInUpdateScreenPresentation>();
		container.Build<TreasureScreenPresentation>();

		container.Build<LanguageScreenPresentation>();
		container.Build<SettingsScreenPresentation>();
		container.Build<LanguageScreenPresentation>();
		container.Build<AboutUsScreenPresentation>();
		container.Build<PowerUpScreenPresentation>();
		container.Build<PurchaseConfirmScreenPresentation>();
		container.Build<FreeRubyConfirmScreenPresentation>();
		container.Build<TrialUpsellScreenPresentation>();

		container.Build<DailyRewardScreenPresentation>();
		container.Build<DailyRewardController>();

		container.Build<DailyChallengeScreenPresentation>();
		container.Build<DailyChallengeController>();
		container.Build<MissionController>();
		container.Build<MissionGoalCommandFactory>();

		//CONTROLLERS
		container.Build<InternalPaymentController>();
		container.Build<ExternalPaymentController>();

		container.Build<PlayerCharactersController>();
		container.Build<PlayerCutlassController>();
		container.Build<PlayerProjectileController>();
		container.Build<PlayerGunController>();
		// The per-item controllers are built before PlayerController.
		container.Build<PlayerController>();

		container.Build<LeaderboardController>();
		// Once its OnInject has run, the controller's Messenger listeners exist. Award and
		// power-up events broadcast earlier in StartGame are not handled by it.
		container.Build<AchievementsController>();

		container.Build<PowerUpController>();

		//TUTORIAL
		container.Build<TutorialController>();

		//MYSTERY BOX
		container.Build<MysteryBoxController>();
		container.Build<UltimateMysteryBoxScreenPresentation>();
		container.Build<UltimateMysteryBoxPrizesScreenPresentation>();

		//OBJECT POOL
		container.Build<MenuObjectPoolController>();

		//POP UP QUEUE
		container.Build<PopUpQueueController>();

		//SCREENCOTROLLER
		container.Build<ScreenController>();

		//LEVEL UP
		container.Build<LevelUpController>();

		container.Build<PlayWithYourFriendsController>();

		//ADS
		container.Build<AdvertController>();

		//SETTINGS
		container.Build<SettingsController>();

		//LANGAUGE
		container.Build<LanguageController>();

		//WEEKLY CHALLENGE
		container.Build<WeeklyChallengeScreenPresentation>();
		container.Build<WeeklyChallengeController>();

		container.Build<PlayerCharacterPromotionalPopUpPresentation>();
		container.Build<PlayerCutlassPromotionalPopUpPresentation>();
		container.Build<BuyMysteryBoxScreenPresentation>();

		container.Build<UserAccountController>();

		container.Build<WeeklyScoreBoardController>();

		container.Build<WeeklyScoreBoardScreenPresentation>();
		container.Build<WeeklyScoreBoardPrizeScreenPresentation>();

		container.Build<SaleEventsController>();

		// Build returns the instance, which is kept so it can be added to the tick engine.
		AudioController a = container.Build<AudioController>();

		//TICKABLES
		TickEngine engine = new TickEngine();
		engine.Add(a);

		BackButtonManager b = container.Build<BackButtonManager>();
		engine.Add(b);

		// The platform service is built last, after every other Build call in this method.
		container.Build<ITencentPlatform>();

	}
}
