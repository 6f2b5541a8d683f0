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

		/// <summary>Leaving the scene detaches the store from the plugin's static events, which would
		/// otherwise outlive the run.</summary>
		public override void Dispose()
		{
			Messenger.Broadcast("SCENE_CHANGE");
			base.Dispose();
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
	}
}
