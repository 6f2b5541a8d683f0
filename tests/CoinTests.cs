/*
 * Tests coin drops and collection during a run. Each test starts a run, drives it with scripted
 * taps and waits, then checks two things: how many small coins still lie in the current area, and
 * the session and player counts held by CoinsModel. The tests cover collecting by tap, collecting
 * through the magnet power-up, the coin-areas power-up, doubling, and the total surviving a quit
 * and restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class CoinTests : QuietRun
	{
		/// <summary>The small coins lying in the current area.</summary>
		private int CoinsInTheArea()
		{
			GameObject area = Build<IGenerateAreaModel>().currentArea.gameObject;
			// The false argument skips inactive children, so only visible small coins are counted.
			return area.GetComponentsInChildren<CoinTouchObject>(false).Count(coin => coin.coinType == CoinType.Small);
		}

		[Fact]
		public void KillsAndCoinAreasDropCoinsThatATouchOrTheMagnetCollectsAndTheTotalIsSaved()
		{
			StartQuietRun();
			CoinsModel coins = Build<CoinsModel>();
			// The total is read before the first kill, so the later assertions measure only this
			// run's gains.
			int total = coins.playerCoins;
			Do("tap EnemyStatic", "wait 0.5");
			Assert.Equal(1, CoinsInTheArea());
			Do("tap SmallCoin", "wait 0.1");
			Assert.Equal(0, CoinsInTheArea());
			Assert.Equal(1, coins.sessionCoins);
			Assert.Equal(total + 1, coins.playerCoins);

			Do("tap PowerUpCoinMagnet");
			Create(ActorType.Baboon, -4f, -3f);
			Do("tap EnemyBaboon", "wait 0.5");
			// No tap happens here, so zero coins lying and a session count of 2 show the magnet
			// collected the drop.
			Assert.Equal(0, CoinsInTheArea());
			Assert.Equal(2, coins.sessionCoins);

			Do("wait 10");
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.CoinAreas);
			Do("wait 2");
			Assert.Equal(28, CoinsInTheArea());
			Do("wait 2", "tap SmallCoin", "wait 0.1");
			Assert.Equal(3, coins.sessionCoins);

			Do("quit");
			// Restarting reads the total back through the permanent data service, proving the
			// three coins were stored.
			Start();
			Assert.Equal(total + 3, Build<IPermanentDataService>().playerCoins);
		}

		[Fact]
		public void ACoinAreaTakenInTheWarpIsNoLongerAWarpArea()
		{
			StartRunAtTheWarp();
			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.CoinAreas);
			Do("wait 2");
			AreaModel area = Build<AreaModel>();
			Assert.True(area.coinArea);
			Assert.False(area.warpArea);
		}

		[Fact]
		public void DoubleCoinsDoublesTheCoinsCollectedOnlyOnceOwned()
		{
			StartQuietRun();
			CoinsModel coins = Build<CoinsModel>();
			int total = coins.playerCoins;
			Do("tap EnemyStatic", "wait 0.5", "tap SmallCoin", "wait 0.1");
			Assert.Equal(total + 1, coins.playerCoins);

			coins.DoubleCoins();
			Create(ActorType.Baboon, -4f, -3f);
			Do("tap EnemyBaboon", "wait 0.5", "tap SmallCoin", "wait 0.1");
			// Once doubling is on, the second kill adds 2 coins: total + 1 + 2 = total + 3, and
			// the session count also reaches 3.
			Assert.Equal(total + 3, coins.playerCoins);
			Assert.Equal(3, coins.sessionCoins);
		}
	}
}
