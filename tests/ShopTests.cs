using UnityEngine;
using View.MenuScreen.PowerUpDrawScreen;
using Xunit;

namespace Tests
{
	public class ShopTests : GameRun
	{
		/// <summary>From the start through the title with the tutorial done, to the menu.</summary>
		private void StartMenu()
		{
			Start();
			Build<TutorialModel>().playTutorial = false;
			Do("wait 3.1");
			Do(TencentPlugin.IsLoggedIn() ? "wait 2.1" : "tap qqMobileButton", "wait 0.1", "tap closeButton", "wait 0.2");
			Assert.Equal("MainMenu", Engine.loadedLevel);
		}

		private static string Label(string name)
		{
			return Engine.Find(name).GetComponent<UILabel>().text;
		}

		private static bool Shown(string name)
		{
			return Engine.Find(name) != null;
		}

		/// <summary>The stars a timed power-up's panel shows, one a level.</summary>
		private static int Stars(string panel)
		{
			return Engine.Find(panel).GetComponent<UpgradePowerUpPanel>().upgradeLevelHolder.transform.childCount;
		}

		private int Coins
		{
			get { return Build<CoinsModel>().playerCoins; }
		}

		private int Rubies
		{
			get { return Build<PremiumCurrencyModel>().playerPremiumCurrency; }
		}

		[Fact]
		public void PowerUpShopSellsBoostsAndUpgradesThenStartsTheRun()
		{
			StartMenu();
			Build<CoinsModel>().IncreasePlayerCoinsNotSession(2000);
			Do("tap startGameButton", "wait 0.1");
			Assert.Equal("Clear Area", Label("title"));
			Assert.Equal("", Label("amount"));

			Do("tap AreaSkip", "tap buyButton", "wait 0.1");
			Assert.Equal(500, Coins);
			Assert.Equal("1", Label("singleUseAmount"));
			Assert.Equal(1, Build<IPermanentDataService>().GetSingleUseAmount(PowerUpSingleUse.AreaSkip));

			Do("tap upgradeCoinMagnet");
			Assert.Equal("500", Label("cost"));
			Assert.Equal(1, Stars("upgradeCoinMagnet"));
			Do("tap buyButton", "wait 0.1");
			Assert.Equal(0, Coins);
			Assert.Equal(PowerUpUpgrade.Grade1, Build<PowerUpUpgradeModel>().GetPowerUpUpgrade(PowerUp.CoinMagnet));
			Assert.Equal("1500", Label("cost"));
			Assert.Equal(2, Stars("upgradeCoinMagnet"));

			Do("tap startGame", "wait 0.1");
			Assert.Contains("scene GameLoading", printed);
		}

		[Fact]
		public void ShopsBuyWithCoinsRubiesAndTokensAndTheEquippedItemsAreKept()
		{
			StartMenu();
			Build<CoinsModel>().IncreasePlayerCoinsNotSession(9500);
			Build<PremiumCurrencyModel>().IncreasePlayerPremiumCurrency(7);
			Build<UnlockTokenModel>().IncreaseCharacterTokens(UnlockToken.CutlassToken, 75);

			Do("tap characterSelectButton", "tap 2_playerCharacter");
			Assert.Equal("Bear", Label("nameLabel"));
			Assert.Equal("5000", Label("selectLabel"));
			Do("tap selectButton", "wait 0.1");
			Assert.Equal(5000, Coins);
			Assert.True(Shown("menuScreen"));

			Do("tap cutlassScreenButton", "tap 10_playerCutlass", "tap selectButton", "wait 0.1");
			Assert.Equal(0, Build<UnlockTokenModel>().GetUnlockTokens(UnlockToken.CutlassToken));

			Do("tap gunSelectButton", "tap 4_playerGun", "tap selectButton", "wait 0.1");
			Assert.Equal(0, Rubies);

			Do("tap projectileSelectButton", "tap 2_playerProjectile");
			Assert.Equal("5000", Label("selectLabel"));
			Do("tap selectButton", "wait 0.1");
			Assert.Equal(0, Coins);
			Assert.True(Shown("menuScreen"));
			Do("quit");

			StartMenu();
			PlayerModel player = Build<PlayerModel>();
			Assert.Equal(PlayerCharacterType.bear, player.playerCharacter.type);
			Assert.Equal(PlayerCutlassType.Legend, player.playerCutlass.type);
			Assert.Equal(PlayerGunType.Hairdryer, player.playerGun.type);
			Assert.Equal(PlayerProjectileType.Glove, player.playerProjectile.type);
			Assert.True(Shown("CH_HER_Bear(Clone)"));
			Assert.True(Shown("CP_HER_Cutlass_05(Clone)"));
			Do("tap projectileSelectButton");
			Assert.Equal("Selected", Label("selectLabel"));
		}

		[Fact]
		public void NotEnoughCoinsRubiesOrTokensSaysSoAndOffersTheStore()
		{
			StartMenu();
			Do("tap characterSelectButton", "tap 2_playerCharacter", "tap selectButton");
			Assert.Contains("alert: Not Enough Coins \"You need 4500 more coins. Buy Bag of Coins for \u00a530?\" [Buy | Cancel]", printed);
			Do("answer Buy", "wait 0.1");
			Assert.Contains("tencent: pay for BagOfCoins, unpaid", printed);
			Assert.False(Shown("purchaseScreen"));
			Assert.Equal(500, Coins);

			Do("tap 3_playerCharacter", "tap selectButton");
			Assert.Contains("alert: Not Enough Rubies \"You need 77 more rubies. Buy Bag of Rubies for \u00a530?\" [Buy | Cancel]", printed);
			Do("answer Cancel", "tap 16_playerCharacter", "tap selectButton");
			Assert.Contains("alert:  \"You need 100 more tokens to unlock this.\" [OK]", printed);
			Do("answer OK");
			Assert.Equal(3, Rubies);
			Assert.Equal(PlayerCharacterType.erric, Build<PlayerModel>().playerCharacter.type);
		}

		[Fact]
		public void TheStoreSellsPacksAtTheirPricesAndGrantsOnlyWhatIsPaid()
		{
			StartMenu();
			Do("tap coinsStoreButton", "wait 0.1");
			Assert.Equal("6 \u00a56", Label("PileOfRubies"));
			Assert.Equal("33250 \u00a530", Label("BagOfCoins"));
			Assert.False(Shown("VaultOfRubies"));

			Do("tap BagOfCoins", "wait 0.1");
			Assert.Contains("tencent: pay for BagOfCoins, unpaid", printed);
			Assert.False(Shown("purchaseScreen"));
			Assert.Equal(500, Coins);

			TencentPlugin.PayForTest();
			Do("tap PileOfRubies", "wait 0.1");
			Assert.Contains("alert: Purchase Complete \"Thank you! Your purchase has been added.\" [OK]", printed);
			Do("answer OK", "wait 0.5");
			Assert.Equal(9, Rubies);
			Assert.Equal("9", Label("premiumCurrency"));
			Assert.False(Shown("purchaseScreen"));

			Do("tap restoreButton", "wait 0.1", "tap BagOfCoins", "wait 0.1");
			Assert.Equal(500, Coins);
			Assert.Equal(9, Rubies);
		}

		[Fact]
		public void FreeCoinsAreGrantedOnceAndTheVideoOnlyWhenTheAdServiceShowsOne()
		{
			StartMenu();
			// The menu's free coins button sends this; the Tencent build hides the button.
			Messenger.Broadcast("GET_FREE_COINS_SCREEN");
			Do("wait 0.1");
			Assert.Equal("250", Label("LikeGameFacebook"));
			Do("tap LikeGameFacebook", "tap RateTheApp", "wait 0.1");
			Assert.Contains(printed, line => line.StartsWith("tencent: share "));
			Assert.Equal(1000, Coins);
			Assert.False(Shown("LikeGameFacebook"));
			Assert.False(Shown("RateTheApp"));

			Do("tap WatchVideo", "wait 0.1");
			Assert.Equal(1000, Coins);
			Assert.True(Shown("WatchVideo"));
			Do("quit");

			StartMenu();
			Messenger.Broadcast("GET_FREE_COINS_SCREEN");
			Do("wait 0.1");
			Assert.False(Shown("LikeGameFacebook"));
			Assert.True(Shown("EmailFriends"));
			Do("tap menuButton", "wait 0.1");
			Assert.True(Shown("menuScreen"));
		}

		[Fact]
		public void AMysteryBoxIsBoughtRevealedAndItsPrizeGranted()
		{
			StartMenu();
			Do("tap mysteryBoxButton", "wait 0.1");
			Assert.Equal("500", Label("currencyCost"));
			Do("tap currencyButton", "wait 0.1");
			Assert.Equal(0, Coins);
			Assert.True(Shown("mysteryBoxScreen"));
			Do("tap openButton", "wait 0.1");
			Assert.Equal("Coins500", Label("prize"));
			Assert.Equal(500, Coins);

			Do("tap viewPrizesButton", "wait 0.1");
			Assert.True(Shown("mysteryBoxPrizesScreen"));
			Do("tap backButton", "wait 0.1");
			Assert.Equal("Coins500", Label("prize"));
			Assert.Equal(500, Coins);
			Do("tap closeButton", "wait 0.1");
			Assert.True(Shown("menuScreen"));
			Assert.False(Shown("mysteryBoxScreen"));
		}
	}
}
