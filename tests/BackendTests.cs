using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Server;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The backend jobs, with the game server stand-in on a free loopback port.</summary>
	public class BackendTests : MenuRun
	{
		private GameServer server;

		public BackendTests()
		{
			NewProcess();
		}

		public override void Dispose()
		{
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
			if (server != null) server.Dispose();
			NewProcess();
			base.Dispose();
		}

		/// <summary>Clears what the backend's models keep for the life of the process.</summary>
		private static void NewProcess()
		{
			foreach (Type model in new[] { typeof(SaleEventsModel), typeof(WeeklyScoreBoardModel), typeof(UserAccountModel) })
			{
				foreach (FieldInfo field in model.GetFields(BindingFlags.NonPublic | BindingFlags.Static))
				{
					// Dictionaries are emptied in place and the other static fields are set to
					// null, so the next test starts as a new process would.
					if (field.GetValue(null) is IDictionary table) table.Clear();
					else field.SetValue(null, null);
				}
			}
		}

		/// <summary>Points the game at a free loopback port, with the server stand-in on it or
		/// nothing.</summary>
		private void Serve(bool running = true)
		{
			// Port 0 lets the system choose a free port. The probe is stopped at once so the
			// server, or nothing, can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			// With running false the port stays closed, so every request the game makes fails to
			// connect.
			if (running) server = new GameServer(port, Path.Combine(AppContext.BaseDirectory, "data.json"));
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + port + "/");
		}

		/// <summary>A run that ends with that score, as the game over tells it.</summary>
		private void EndRun(int score)
		{
			Build<ScoreModel>().AddScore(new AddScore { amount = score });
			Messenger.Broadcast("GAME_OVER_SCREEN");
			Do("wait 0.1");
		}

		/// <summary>Another device's player: a first run to the menu and a run with that score.</summary>
		private int PlayOn(string device, int score)
		{
			// A separate prefs file gives a new player on a new device. It is deleted afterwards
			// and the test's own file is restored.
			Environment.SetEnvironmentVariable("PLAYER_PREFS_FILE", device);
			StartMenu();
			EndRun(score);
			int id = Build<UserAccountModel>().id;
			Do("quit");
			File.Delete(device);
			Environment.SetEnvironmentVariable("PLAYER_PREFS_FILE", prefsFile);
			return id;
		}

		[Fact]
		public void StartUpSyncSetsTheCountdownTheSalesAndTheScoreboard()
		{
			Serve();
			Start();
			// The splash asks for Title after three seconds, and one more frame loads it.
			Do("wait 3.1", "wait 0.1");
			Assert.Equal("Title", Engine.loadedLevel);
			SaleEventsModel sales = new SaleEventsModel();
			// 50 and 5000 are the sale amounts the server reads from data.json.
			Assert.Equal(50, sales.rubiesSale[ExternalStoreItemID.BagOfRubies].amount);
			Assert.Equal(5000, sales.characterTrial[PlayerCharacterType.alice].amount);
			Do("quit");

			StartMenu();
			Assert.True(Build<PlayerCharactersModel>().GetPlayerCharacter(PlayerCharacterType.alice).trial);
			// The countdown must lie between 1 ms and one week, 7 × 86400000 = 604800000 ms.
			Assert.InRange(Build<WeeklyChallengeModel>().milSecondsRemaining, 1, 7 * 86400000);
			Do("tap weeklyChallengeButton");
			Assert.Matches(@"^\d", Label("timeRemaining"));
			Assert.True(Build<WeeklyScoreBoardScreenPresentation>().dataFromBackend);
			// This matches the server's Week: whole days since Monday 5 January 1970, divided by
			// 7.
			Assert.Equal((DateTime.UtcNow - new DateTime(1970, 1, 5)).Days / 7, Build<WeeklyScoreBoardModel>().currentWeek);
			Assert.Equal("AdColony", Build<Models.Adverts.AdvertModel>().videoAdvertOrder.videoAdverts[0].provider);
			Do("tap backButton", "tap characterSelectButton");
			Assert.NotNull(Engine.Find("TrialAlert(Clone)"));

			Build<PlayerCharactersModel>().OwnCharacter(PlayerCharacterType.alice);
			Do("quit");
			StartMenu();
			Assert.False(Build<PlayerCharactersModel>().GetPlayerCharacter(PlayerCharacterType.alice).trial);
			// Once the character is owned, the next start drops its trial sale.
			Assert.False(sales.characterTrial.ContainsKey(PlayerCharacterType.alice));
		}

		[Fact]
		public void TheFirstRunGetsAnAccountThatKeepsItsIdAndSendsItsChanges()
		{
			Serve();
			StartMenu();
			int id = Build<UserAccountModel>().id;
			// The first run to the menu creates exactly one account on the server.
			Assert.Equal(new[] { id }, server.accounts.Keys);
			Do("tap infoButton");
			Assert.Equal("Pirate ID: " + id, Label("userId"));

			Build<LeaderboardModel>().myName = "Anne";
			Build<IPermanentDataService>().playerCoins = 1234;
			Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
			Do("wait 0.1");
			Assert.Equal("Anne", (string)server.accounts[id]["name"]);
			Assert.Equal(1234, (int)server.accounts[id]["coinAmount"]);
			Assert.Equal("CHA_Eric", (string)server.accounts[id]["playerCharacter"]);

			Do("quit");
			StartMenu();
			Assert.Equal(id, Build<UserAccountModel>().id);
			// A restart reads the id back from the prefs file and does not ask for another
			// account.
			Assert.Single(server.accounts);
		}

		[Fact]
		public void AWeeklyScoreGoesWithItsHashAndComesBackRankedAmongTheOthers()
		{
			Serve();
			// The three players score 25000, 100 and 12000, so the board lists first, this player,
			// third, and 12000 ranks 2.
			int first = PlayOn(prefsFile + ".first", 25000);
			int third = PlayOn(prefsFile + ".third", 100);
			StartMenu();
			EndRun(12000);
			int id = Build<UserAccountModel>().id;

			Messenger.Broadcast("BULK_CLIENT_INIT");
			Do("wait 0.1");
			WeeklyScoreBoardModel board = Build<WeeklyScoreBoardModel>();
			Assert.Equal(new[] { first, id, third }, board.scores.Select(score => score.id));
			Assert.Equal(new[] { 25000, 12000, 100 }, board.scores.Select(score => score.score));
			Assert.Equal(2, board.GetRank(12000));
		}

		[Fact]
		public void WithNoServerEveryRequestFailsAndTheGameGoesOn()
		{
			Serve();
			StartMenu();
			int id = Build<UserAccountModel>().id;
			// The server is shut down but GAME_SERVER_URL still points at its port, so every later
			// request fails to connect.
			server.Dispose();
			server = null;
			Do("quit");

			StartMenu();
			Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
			EndRun(300);
			Assert.Equal(id, Build<UserAccountModel>().id);
			Do("tap weeklyScoreButton", "wait 0.1");
			Assert.True(Shown("connectHolder"));
			Do("tap connectButton", "wait 0.1");
			// Retrying with no server leaves the connect prompt shown.
			Assert.True(Shown("connectHolder"));

			Do("tap backButton", "wait 0.1", "tap weeklyChallengeButton");
			Assert.Equal("No Connection", Label("timeRemaining"));
			Do("tap backButton", "tap infoButton");
			Assert.Equal("Pirate ID: " + id, Label("userId"));
		}
	}
}
