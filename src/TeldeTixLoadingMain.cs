/*
 * Lightweight composition root for the loading scene. After clearing the Messenger and fixing the
 * frame rate at 60, it binds only data, analytics, achievement, advert and scene services, and
 * builds a handful of them.
 */
using IoC;
using Services.PermanentData;
using UnityEngine;

public class TeldeTixLoadingMain : IContextRoot
{
	public TeldeTixLoadingMain()
	{
		Messenger.Cleanup();
		Application.targetFrameRate = 60;

		SetupContainer();
		StartGame();
	}

	public IContainer container { get; private set; }

	void SetupContainer() {
		container = new UnityContainer();
		container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();
		container.Bind<IPermanentDataService>().AsSingle<PermanentDataService>();
		container.Bind<IAnalytics>().AsSingle<TencentAnalytics>();
		container.Bind<IPlayerPrefs>().AsSingle<PlayerPrefsDefaultAndroid>();
		container.Bind<IAchievementLeaderboard>().AsSingle<TencentAchievements>();
		container.Bind<IPopUpAdvert>().AsSingle<TencentAdsService>();


		container.Bind<SceneModel>().AsSingle();
		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();

	}

	/// <summary>
	/// The scene factory and scene controller come first, followed by the advert, permanent data
	/// and achievement services; the other bindings are not built here.
	/// </summary>
	void StartGame() {
		container.Build<SceneFactory>();
		container.Build<SceneController>();
		container.Build<IPopUpAdvert>();

		container.Build<IPermanentDataService>();
		container.Build<IAchievementLeaderboard>();

	}

}
