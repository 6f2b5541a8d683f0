/*
 * Composition root for the title scene, built like the menu root but smaller. It binds the
 * service, scene, screen, audio, settings, language and sale types the title screen needs, and
 * builds them in dependency order. It fixes the frame rate at 60 directly, and broadcasts
 * PLAY_MENU_MUSIC only after StartGame has built AudioController.
 */
using Backend.Ios;
using Backend.Shared.Network;
using IoC;
using Services.PermanentData;
using UnityEngine;

public class TitleMain : IContextRoot
{
	public TitleMain()
	{
		Messenger.Cleanup();
		Resources.UnloadUnusedAssets();
		Application.targetFrameRate = 60;
		SetupContainer();
		StartGame();
		Messenger.Broadcast("PLAY_MENU_MUSIC");
	}

	public IContainer container { get; private set; }

	void SetupContainer() {

		container = new UnityContainer();

		//SERVICE
		container.Bind<Command.ICommandFactory>().AsSingle<Command.CommandFactory>();
		container.Bind<IPermanentDataService>().AsSingle<PermanentDataService>();
		container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();
		container.Bind<IAnalytics>().AsSingle<TencentAnalytics>();
		container.Bind<IPlayerPrefs>().AsSingle<PlayerPrefsDefaultAndroid>();
		container.Bind<ITencentPlatform>().AsSingle<TencentPlatformService>();
		container.Bind<IPaymentModel>().AsSingle<TencentPaymentModel>();
		container.Bind<Backend.IBackend>().AsSingle<TencentBackendHandler>();
		container.Bind<IShowAlert>().AsSingle<TencentNativeAlert>();


		container.Bind<ISendMessage>().AsSingle<SendMessageToServer>();
		container.Bind<BackendController>().AsSingle();

		//SALE EVENT
		container.Bind<SaleEventsModel>().AsSingle();

		//TUTORIAL
		container.Bind<TutorialModel>().AsSingle();
		container.Bind<TutorialController>().AsSingle();

		//SCENES
		container.Bind<SceneModel>().AsSingle();
		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();

		//SCREEN
		container.Bind<ScreenModel>().AsSingle();
		// TitleScreenPresentation is the only screen presentation bound in this root.
		container.Bind<TitleScreenPresentation>().AsSingle();

		//ATLAS
		container.Bind<AtlasModel>().AsSingle();

		//SCREEN CONTROOLER
		container.Bind<ScreenController>().AsSingle();

		//OBJECT POOL
		container.Bind<ObjectPoolModel>().AsSingle();

		//AUDIO
		container.Bind<AudioModel>().AsSingle();
		container.Bind<AudioController>().AsSingle();

		//OBJECT POOL
		container.Bind<MenuObjectPoolController>().AsSingle();

		container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();

		container.Bind<LanguageModel>().AsSingle();
		container.Bind<LanguageController>().AsSingle();

		//SALE EVENT
		container.Bind<SaleEventsModel>().AsSingle();
		container.Bind<SaleEventsController>().AsSingle();
		container.Bind<UserAccountModel>().AsSingle();
		container.Bind<BackButtonManager>().AsSingle();
	}

	/// <summary>
	/// Services come first, including ISendMessage and IBackend, which the menu root does not build
	/// explicitly. Then come the backend controller, tutorial, scenes and the title screen.
	/// </summary>
	void StartGame() {

		//INIT SERVICE
		container.Build<Command.ICommandFactory>();
		container.Build<IPermanentDataService>();
		container.Build<IStoreDataService>();
		container.Build<IAnalytics>();
		container.Build<ISendMessage>();
		container.Build<Backend.IBackend>();
		container.Build<IShowAlert>();

		//CONTROLLERS
		container.Build<BackendController>();

		//TUTORIAL
		container.Build<TutorialController>();

		//INIT GAMEPLAY
		container.Build<SceneFactory>();
		container.Build<SceneController>();

		container.Build<TitleScreenPresentation>();

		//SCREEN CONTROLLER
		container.Build<ScreenController>();

		//OBJECT POOL
		container.Build<ObjectPoolModel>();
		container.Build<MenuObjectPoolController>();

		container.Build<SettingsController>();
		container.Build<LanguageController>();
		container.Build<SaleEventsController>();

		// As in the menu root, AudioController and BackButtonManager are the two objects added to
		// the local tick engine.
		AudioController a = container.Build<AudioController>();

		TickEngine engine = new TickEngine();
		engine.Add(a);

		BackButtonManager b = container.Build<BackButtonManager>();
		engine.Add(b);

		// The platform service is built last.
		container.Build<ITencentPlatform>();
	}
}
