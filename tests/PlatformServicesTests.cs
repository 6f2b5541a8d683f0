/*
 * Checks the platform services that this build binds, starting from a running game. It then builds
 * each other platform's class in a container of its own and checks what that class prints or
 * sends. The build's own services are driven by taps and Messenger broadcasts and judged by the
 * printed lines. The other classes send their backend requests to a local Server, whose address is
 * passed on through the GAME_SERVER_URL variable, and those requests are compared once all of them
 * have arrived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Backend.Android.Google;
using Backend.Ios;
using Backend.Shared.Model;
using Backend.Shared.Network;
using Backend.Wp8.Model;
using Services.PermanentData;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The platform services: those that this (Tencent) build binds, run from the start, and the
	/// other platforms' classes, each built through a container bound as a root binds it.
	/// </summary>
	public class PlatformServicesTests : GameRun
	{
		/// <summary>
		/// This StartMenu always taps the sign-in button, unlike the one in MenuRun, and checks for
		/// the menu screen rather than the loaded level.
		/// </summary>
		private void StartMenu()
		{
			Start();
			Build<TutorialModel>().playTutorial = false;
			Do("wait 3.1", "tap qqMobileButton", "wait 0.1", "tap closeButton", "wait 0.2");
			Assert.True(Shown("menuScreen"));
		}

		/// <summary>
		/// A screen counts as shown when the engine finds an object of that name.
		/// </summary>
		private static bool Shown(string name)
		{
			return Engine.Find(name) != null;
		}

		[Fact]
		public void AdvertsOnThisBuildShowNoneAndPayNoVideo()
		{
			StartMenu();
			int interstitials = 0;
			// Counts interstitial requests. The first screen round trip asks for none; the second
			// asks for one after its one-second wait.
			Messenger.AddListener("INTERSTITAL", () => interstitials++);
			Do("tap characterSelectButton", "tap menuButton", "wait 0.1");
			Assert.Equal(0, interstitials);
			Do("tap cutlassScreenButton", "tap menuButton", "wait 1");
			Assert.Equal(1, interstitials);
			Assert.True(Shown("menuScreen"));
			Assert.False(Shown("freeRubyButton"));

			// The banner, video and video-complete messages change nothing: the rubies stay at the
			// starting 3, and no alert is printed.
			Messenger.Broadcast("DISPLAY_BANNER_AD");
			Messenger.Broadcast("WATCH_VIDEO", VideoAdvertType.FREE_RUBY);
			Messenger.Broadcast("WATCH_VIDEO_COMPLETE");
			Do("wait 0.1");
			Assert.Equal(3, Build<PremiumCurrencyModel>().playerPremiumCurrency);
			Assert.DoesNotContain(printed, line => line.StartsWith("alert: "));
		}

		[Fact]
		public void ScreensAndEventsGoToTencentAnalyticsWhichSendsNothingOn()
		{
			StartMenu();
			Assert.IsType<TencentAnalytics>(Build<IAnalytics>());
			Do("tap settingsButton", "tap backButton", "tap startGameButton", "tap startGame", "wait 0.1");
			Assert.Contains("scene GameLoading", printed);
			Assert.DoesNotContain(printed, line => line.StartsWith("flurry: "));
		}

		[Fact]
		public void ShareActionsReachTencentShareService()
		{
			StartMenu();
			Do("tap infoButton");
			Assert.False(Shown("visitWebsiteButton"));
			Assert.False(Shown("rateAppButton"));
			Do("tap feedbackButton", "tap backButton", "tap settingsButton", "tap helpSupportButton");
			// Feedback and help support each open the same support mail, so that line is printed
			// twice.
			Assert.Equal(2, printed.FindAll(line => line == "email: to support@publisher.example \"海盗猴\"").Count);

			// Only the two score shares may print, with 120 and 90 in broadcast order. The filter
			// also takes open-url and web-view lines, so a website visit or rating that printed
			// either would make the list differ.
			Messenger.Broadcast("SHARE_TENCENT", 120);
			Messenger.Broadcast("POST_SCORE_TO_TWITTER", 90);
			Messenger.Broadcast("VISIT_WEBSITE");
			Messenger.Broadcast("RATE_APP_IMMEDIATELY");
			Assert.Equal(new[]
			{
				"tencent: share \"Come and play with me!\" \"I just scored 120 points! Can you beat me?\"",
				"tencent: share \"Come and play with me!\" \"I just scored 90 points! Can you beat me?\""
			}, printed.FindAll(line => line.StartsWith("tencent: share") || line.StartsWith("open url") || line.StartsWith("web view")));
		}

		[Fact]
		public void TheDailyChallengeReminderIsLeftToTencentPushNotificationsWhichSetsNone()
		{
			StartMenu();
			Assert.IsType<TencentPushNotifications>(Build<IPushNotification>());
			// Pausing and resuming sets no reminder: no notification line is printed, and the
			// saved id stays 0.
			Do("pause", "resume", "wait 0.1");
			Assert.DoesNotContain(printed, line => line.StartsWith("notification "));
			Assert.Equal(0, Build<IPermanentDataService>().dailyChallengeNotificationId);
		}

		[Fact]
		public void AlertsShowOneAtATimeAndOnlyAnOpenOneIsAnswered()
		{
			StartMenu();
			// With no alert open, the answer is refused and a note is printed.
			Do("answer OK");
			Assert.Contains("no alert is open", printed);

			Do("back");
			// The video alert raised while the quit alert is open is not shown beside it, so only
			// one alert line is printed. Cancel then leaves the game running.
			Messenger.Broadcast("NO_AVAILABLE_VIDEOS");
			Assert.Single(printed.FindAll(line => line.StartsWith("alert: ")));
			Do("answer Cancel");
			Assert.False(Engine.quitRequested);

			Messenger.Broadcast("NO_AVAILABLE_VIDEOS");
			Assert.Contains("alert: Watch a video for free coins \"Something went wrong. Please try again later.\" [OK]", printed);
			Do("answer OK", "back", "answer Quit");
			Assert.True(Engine.quitRequested);
		}

		/// <summary>A container bound as the roots bind theirs, with the class under test in the
		/// place of the Tencent one.</summary>
		private static T Bound<T, TImpl>() where TImpl : T
		{
			// Each call makes a new container, so each class under test gets one of its own. The
			// six shared bindings match a root's, and T is bound to the class under test last.
			UnityContainer container = new UnityContainer();
			container.Bind<Command.ICommandFactory>().AsSingle<Command.CommandFactory>();
			container.Bind<IPermanentDataService>().AsSingle<PermanentDataService>();
			container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();
			container.Bind<IPlayerPrefs>().AsSingle<PlayerPrefsDefaultAndroid>();
			container.Bind<ISendMessage>().AsSingle<SendMessageToServer>();
			container.Bind<IShowAlert>().AsSingle<NativeAlertAndroid>();
			container.Bind<T>().AsSingle<TImpl>();
			return container.Build<T>();
		}

		[Fact]
		public void OtherPlatformsClassesHandTheirJobsToTheirSdks()
		{
			Start();
			// Disposing the server at the end closes it and clears the address variable.
			using (Server server = new Server())
			{
				int videos = 0;
				Messenger.AddListener("WATCH_VIDEO_COMPLETE", () => videos++);
				// The google device path expected below is never requested directly, so it has to
				// arrive through this REGISTER_DEVICE listener.
				Backend.IBackend google = Bound<Backend.IBackend, GoogleBackendHandler>();
				Messenger.AddListener<PushNotificationDeviceDetails>("REGISTER_DEVICE", google.RegisterDevice);
				Backend.IBackend windowsPhone = Bound<Backend.IBackend, BackendHandlerWindowsPhone>();
				FacebookQuery answer = null;
				Messenger.AddListener<FacebookQuery>("FACEBOOK_QUERY", query => answer = query);

				Bound<IPopUpAdvert, ChartBoostAndroid>().ShowInterstitial();
				Bound<IPopUpAdvert, AmazonAdsService>().ShowInterstitial();
				Bound<IBannerAd, AdMobAndroid>().StartAdBanner();
				Bound<IBannerAd, BannerAdvertWindowsPhone>().StartAdBanner();
				Bound<IWatchVideoAdvert, WatchVideoGoogle>().PlayVideo();
				Bound<IWatchVideoAdvert, WatchVideoAmazon>().PlayVideo();
				Bound<IAnalytics, FlurryAnalyticsAndroid>().LogEvent("MENU_SCREEN");
				Bound<IAnalytics, FlurryAnalyticsIOS>().LogEventWihParams("PLAYER_SCORE", "120");
				Bound<IAchievementLeaderboard, GameCenterServiceIOS>().SetLeaderboardScore(120);
				Bound<IAchievementLeaderboard, GooglePlayAndroid>().ShowAchievements();
				Bound<IShareService, AmazonShareServiceAndroid>().FacebookShareGame();
				Bound<IShareService, GoogleShareServiceAndroid>().TwitterTweet();
				// Closes the alert that the tweet opened; that alert's line is expected below.
				Do("answer OK");
				Bound<IPushNotification, PushNotificationsAmazon>().SetDailyChallengeNotification();
				Bound<IPushNotification, PushNotificationsGoogle>();
				windowsPhone.FacebookQuery(new FacebookQuery("friends", null));
				windowsPhone.RegisterDevice(new PushNotificationDeviceDetails("wp8-device", "english"));
				Bound<Backend.IBackend, IosBackendHandler>().RegisterDevice(new PushNotificationDeviceDetails("ios-device", "english"));
				// The wait gives the HTTP requests time to reach the server.
				Do("wait 0.5");

				foreach (string line in new[]
				{
					"chartboost: interstitial at Default watched",
					"amazon ads: interstitial watched",
					"admob: banner shown",
					"windows phone ad: banner YOUR_WINPHONE_AD_UNIT_ID shown",
					"unity ads: video watched",
					"adcolony: video YOUR_ADCOLONY_ZONE_ID watched",
					"flurry: event MENU_SCREEN",
					"flurry: event PLAYER_SCORE (120)",
					"social: score 120 on highscores",
					"google play games: signed in",
					"facebook: share \"Pirate Game\"",
					"twitter: post \"I'm playing a pirate game. Come and join my crew!\"",
					"alert: Posted to Twitter \"Posted to Twitter\" [OK]",
					"gcm: registered with YOUR_GCM_SENDER_ID"
				})
				{
					Assert.Contains(line, printed);
				}
				Assert.Contains(printed, line => line.StartsWith("notification ") && line.EndsWith(": Pirate Game"));
				// Two videos completed, one from each video class.
				Assert.Equal(2, videos);
				Assert.Equal("friends", answer.query);
				// Each record is a path followed by a body, so the first space-separated part is
				// the path. Sorting removes the order in which the requests happened to arrive.
				List<string> paths = server.requests.ConvertAll(request => request.Split(' ')[0]);
				paths.Sort();
				Assert.Equal(new[] { "/facebook/query", "/pushnotifications/device/google", "/pushnotifications/device/ios", "/pushnotifications/device/wp8" }, paths);
			}
		}

		/// <summary>Stands where the game server would: records each request as its path and
		/// body, and answers with the body.</summary>
		private sealed class Server : IDisposable
		{
			private readonly HttpListener listener = new HttpListener();
			public readonly List<string> requests = new List<string>();

			public Server()
			{
				// Binding to port 0 lets the system pick a free port. The probe is stopped again
				// so that the HTTP listener can take that port.
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
				probe.Stop();
				listener.Prefixes.Add(url);
				listener.Start();
				Environment.SetEnvironmentVariable("GAME_SERVER_URL", url);
				Task.Run(Serve);
			}

			private async Task Serve()
			{
				// Closing the listener makes the pending GetContextAsync throw, and the catch
				// below ends the loop.
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try
					{
						context = await listener.GetContextAsync();
					}
					catch (Exception)
					{
						return;
					}
					string body = new StreamReader(context.Request.InputStream).ReadToEnd();
					// The list is locked because this loop runs on a pool thread, apart from the
					// test.
					lock (requests) requests.Add(context.Request.Url.AbsolutePath + " " + body);
					// The reply is the request body, sent back unchanged.
					byte[] reply = Encoding.UTF8.GetBytes(body);
					context.Response.OutputStream.Write(reply, 0, reply.Length);
					context.Response.Close();
				}
			}

			public void Dispose()
			{
				listener.Close();
				// Clearing the variable keeps later code from using the closed server's address.
				Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
			}
		}
	}
}
