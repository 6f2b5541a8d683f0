/*
 * Checks the menu's shops: boosts and upgrades before a run, and items bought with coins, rubies
 * or tokens. It also covers the store's paid packs, free coins, mystery boxes, timed sales and
 * trials, and the offers shown after an update. The menu starts with 500 coins and 3 rubies, and
 * the expected totals follow from these. Tests raise balances through the currency models, then
 * tap and answer alerts, and check balances, labels and what survives a quit and restart. Sales
 * arrive as a broadcast, and trials are ended by rewriting their saved expiry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Backend.Shared.Model;
using UnityEngine;
using View.MenuScreen.PowerUpDrawScreen;
using Xunit;

namespace Tests
{
	public class ShopTests : MenuRun
	{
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
			// 500 + 2000 = 2500 coins. The area skip takes 2000, leaving 500, and the first coin
			// magnet upgrade takes the last 500.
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
			// The next grade costs 1500, and the panel shows one more star.
			Assert.Equal("1500", Label("cost"));
			Assert.Equal(2, Stars("upgradeCoinMagnet"));

			Do("tap startGame", "wait 0.1");
			Assert.Contains("scene GameLoading", printed);
		}

		[Fact]
		public void ShopsBuyWithCoinsRubiesAndTokensAndTheEquippedItemsAreKept()
		{
			StartMenu();
			// Balances become 10000 coins, 10 rubies and 75 cutlass tokens. Each is spent to 0:
			// the bear takes 5000, the cutlass all 75 tokens, the gun all 10 rubies and the glove
			// projectile the other 5000.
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

			// After a restart the bought items are still equipped, their models are in the menu,
			// and the owned projectile reads Selected.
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
			// The bear costs 5000 against 500 coins, so 4500 more are needed. The unpaid store
			// purchase grants nothing, and the purchase screen closes.
			Assert.Contains("alert: Not Enough Coins \"You need 4500 more coins. Buy Bag of Coins for \u00a530?\" [Buy | Cancel]", printed);
			Do("answer Buy", "wait 0.1");
			Assert.Contains("tencent: pay for BagOfCoins, unpaid", printed);
			Assert.False(Shown("purchaseScreen"));
			Assert.Equal(500, Coins);

			Do("tap 3_playerCharacter", "tap selectButton");
			// Character 3 needs 77 more than the 3 rubies, a price of 80. Character 16 needs all
			// 100 tokens. Declining leaves the rubies and the equipped erric unchanged.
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

			// Lets the next payment succeed. The pile's 6 rubies bring 3 up to 9.
			TencentPlugin.PayForTest();
			Do("tap PileOfRubies", "wait 0.1");
			Assert.Contains("alert: Purchase Complete \"Thank you! Your purchase has been added.\" [OK]", printed);
			Do("answer OK", "wait 0.5");
			Assert.Equal(9, Rubies);
			Assert.Equal("9", Label("premiumCurrency"));
			Assert.False(Shown("purchaseScreen"));

			// Restoring and another unpaid bag of coins change neither balance.
			Do("tap restoreButton", "wait 0.1", "tap BagOfCoins", "wait 0.1");
			Assert.Equal(500, Coins);
			Assert.Equal(9, Rubies);

			Do("quit");
			Start();
			// After a paid purchase, adverts stay off once the game is restarted.
			Assert.False(Build<IPermanentDataService>().displayAdverts);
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
			// Each of the two buttons grants 250 once: 500 + 250 + 250 = 1000. Both buttons are
			// then gone, also after a restart.
			Assert.Equal(1000, Coins);
			Assert.False(Shown("LikeGameFacebook"));
			Assert.False(Shown("RateTheApp"));

			Do("tap WatchVideo", "wait 0.1");
			// The video grants nothing here, and its button stays.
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
			// The box takes all 500 coins, and its prize of 500 coins brings them back. Viewing
			// the prize list and returning grants nothing more.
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

		/// <summary>Sale events as the backend's start-up sync hands them on: wolf and the pile of
		/// rubies on sale, pearl on trial, each for an hour.</summary>
		private static void LoadSales()
		{
			// An hour in milliseconds: 3600 × 1000.
			const long HOUR = 3600000;
			Messenger.Broadcast("SALE_EVENTS_DATA_LOADED", new SaleEventDTO(new List<SaleEvent>
			{
				new SaleEvent("iap", "wolf", 40, 0, HOUR),
				new SaleEvent("iap", "PileOfRubies", 12, 0, HOUR),
				new SaleEvent("trial", "pearl", 20, 0, HOUR)
			}));
		}

		/// <summary>Moves every saved trial's expiry into the past, as the clock passing it does.</summary>
		private void ExpireTrials()
		{
			SaleEventsModel sales = Build<SaleEventsModel>();
			foreach (TrialItem item in new List<TrialItem>(sales.GetTrialItems().Values))
			{
				TrialItem expired = item;
				expired.expiryTime = 0;
				sales.SaveTrialItem(expired);
			}
		}

		/// <summary>From the menu, with the sales loaded, pearl is equipped on trial.</summary>
		private void EquipPearlOnTrial()
		{
			Do("tap characterSelectButton", "tap 7_playerCharacter");
			Assert.Equal("Free", Label("selectLabel"));
			// A remaining time starting 00 : 59 : 5 means the hour began less than ten seconds
			// ago.
			Assert.StartsWith("00 : 59 : 5", Label("trialTimeRemaining"));
			Do("tap selectButton", "wait 1.1");
			Assert.Equal(PlayerCharacterType.pearl, Build<PlayerModel>().playerCharacter.type);
			Assert.True(Shown("CH_HER_Pearl(Clone)"));
		}

		[Fact]
		public void SalesShowTheirPricesAndATrialItemIsEquippedUntilItsTimeEnds()
		{
			StartMenu();
			LoadSales();
			Do("wait 0.1");
			Assert.True(Shown("playerCharacterSale"));
			Assert.True(Shown("playerCharacterTrial"));
			Assert.True(Shown("premiumCurrencySale"));
			Assert.False(Shown("cutlassSale"));
			Do("tap coinsStoreButton", "wait 0.1");
			// During the sale the pile gives 12 rubies for the price that gave 6, and its timer
			// shows the hour running.
			Assert.Equal("12 \u00a56", Label("PileOfRubies"));
			Assert.StartsWith("00 : 59 : 5", Label("sale"));
			Do("tap menuButton", "tap characterSelectButton", "tap 3_playerCharacter");
			// Character 3, 80 rubies at full price, is offered for 40.
			Assert.Equal("40", Label("specialOfferAmount"));
			Do("tap menuButton");

			EquipPearlOnTrial();
			Assert.False(Shown("trialUpsellScreen"));
			ExpireTrials();
			Do("wait 1.1");
			Assert.Equal(PlayerCharacterType.erric, Build<PlayerModel>().playerCharacter.type);
			// The full price is 35 and the upsell asks 20: 1 − 20/35 ≈ 0.43, shown as 43% off.
			// Adding 17 to the 3 rubies makes exactly 20, which the purchase spends to 0, and
			// pearl stays equipped and becomes owned.
			Assert.Equal("Buy now: 43% off", Label("buyNow"));
			Assert.Equal("20", Label("newAmount"));
			Build<PremiumCurrencyModel>().IncreasePlayerPremiumCurrency(17);
			Do("tap buyButton", "wait 0.1");
			Assert.Equal(0, Rubies);
			Assert.Equal(PlayerCharacterType.pearl, Build<PlayerModel>().playerCharacter.type);
			Assert.True(Build<PlayerCharactersModel>().GetPlayerCharacter(PlayerCharacterType.pearl).isOwned);
		}

		[Fact]
		public void ADeclinedTrialLeavesTheLastOwnedItemAndTheFullPrice()
		{
			StartMenu();
			LoadSales();
			Do("wait 0.1");
			EquipPearlOnTrial();
			ExpireTrials();
			// Closing the upsell puts the last owned character, erric, back on. Pearl returns to
			// its full 35 with no trial badge, and erric is still equipped after a restart.
			Do("wait 1.1", "tap closeButton", "wait 0.1");
			Assert.False(Shown("trialUpsellScreen"));
			Assert.True(Shown("CH_HER_EricPirate(Clone)"));
			Do("tap characterSelectButton", "tap 7_playerCharacter");
			Assert.Equal("35", Label("selectLabel"));
			Assert.Equal(35, Build<PlayerCharactersModel>().GetCost(PlayerCharacterType.pearl));
			Do("tap menuButton");
			Assert.False(Shown("playerCharacterTrial"));
			Do("quit");

			StartMenu();
			Assert.Equal(PlayerCharacterType.erric, Build<PlayerModel>().playerCharacter.type);
		}

		[Fact]
		public void ATrialThatEndsWhileTheGameIsClosedEndsInTheNextMenu()
		{
			StartMenu();
			LoadSales();
			Do("wait 0.1");
			EquipPearlOnTrial();
			Do("quit");
			// The expiry is rewritten after the quit and saved to PlayerPrefs, so the next menu
			// finds a trial that ended while the game was closed.
			ExpireTrials();
			PlayerPrefs.Save();

			TextWriter stderr = Console.Error;
			StringWriter errors = new StringWriter();
			// Standard error is captured while the next menu starts, so any exception logged there
			// fails the test. It is restored before the assertions.
			Console.SetError(errors);
			StartMenu();
			Do("wait 1.1");
			Console.SetError(stderr);
			Assert.DoesNotContain("Exception", errors.ToString());
			Assert.True(Shown("trialUpsellScreen"));
			Assert.Equal(PlayerCharacterType.erric, Build<PlayerModel>().playerCharacter.type);
		}

		[Fact]
		public void OnTheSecondAndThirdSessionSinceAnUpdateTheOffersShowAndBuyDirectly()
		{
			StartMenu();
			// 3 + 57 = 60 rubies. The dragon offer takes 35, leaving 25, and the ukulele offer
			// then takes all 25.
			Build<PremiumCurrencyModel>().IncreasePlayerPremiumCurrency(57);
			// On the second session since an update the pirate offer shows and the cutlass offer
			// doesn't; on the third it is the other way round.
			Build<GameStateModel>().gameSessionsSinceUpdate = 2;
			Do("tap startGameButton", "wait 0.1");
			Assert.Equal("Dragon", Label("nameLeftPirate"));
			Assert.Equal("35", Label("leftPirateAmount"));
			Assert.False(Shown("playerCutlassPromotionalPopUp"));
			Do("tap buyLeftPirate", "wait 0.1");
			Assert.Equal(25, Rubies);
			Assert.Equal(PlayerCharacterType.dragon, Build<PlayerModel>().playerCharacter.type);
			Assert.True(Shown("menuScreen"));

			Build<GameStateModel>().gameSessionsSinceUpdate = 3;
			EnterMenuAgain();
			Do("tap startGameButton", "wait 0.1");
			Assert.False(Shown("playerCharacterPromotionalPopUp"));
			Assert.Equal("Ukulele", Label("nameRightCutlass"));
			Do("tap buyRightCutlassButton", "wait 0.1");
			Assert.Equal(0, Rubies);
			Assert.Equal(PlayerCutlassType.Ukelele, Build<PlayerModel>().playerCutlass.type);
			Assert.True(Shown("CP_HER_Cutlass_06(Clone)"));
		}

		[Fact]
		public void TimedPopUpsShowOneAfterAnother()
		{
			StartMenu();
			Do("tap startGameButton", "wait 0.1", "tap ClearArea", "tap buyButton");
			// As a rewarded video's completion does.
			Messenger.Broadcast("FREE_RUBY_POP_UP", 1);
			Assert.True(Shown("purchaseConfirmHolder"));
			Assert.False(Shown("freeRubyHolder"));
			bool rubyShown = false;
			// 300 frames of 0.016 s, about 4.8 s. The two pop-ups must never be on screen
			// together, and the ruby pop-up must appear at some point. At the end the purchase
			// confirmation is gone and the ruby pop-up shows the count 1 sent with the broadcast.
			for (int frame = 0; frame < 300; frame++)
			{
				Do("wait 0.016");
				Assert.False(Shown("purchaseConfirmHolder") && Shown("freeRubyHolder"));
				rubyShown |= Shown("freeRubyHolder");
			}
			Assert.True(rubyShown);
			Assert.False(Shown("purchaseConfirmHolder"));
			Assert.Equal("1", Label("count"));
		}

		[Fact]
		public void APaymentNeedsTheWholePriceAndTakesExactlyIt()
		{
			StartMenu();
			// 500 + 4499 = 4999, one short of the bear's 5000. Declining keeps all 4999, and one
			// more coin pays exactly, leaving 0.
			Build<CoinsModel>().IncreasePlayerCoinsNotSession(4499);
			Build<UnlockTokenModel>().IncreaseCharacterTokens(UnlockToken.BambooToken, 99);
			Do("tap characterSelectButton", "tap 2_playerCharacter", "tap selectButton");
			Assert.Contains(printed, line => line.StartsWith("alert: Not Enough Coins \"You need 1 more coins."));
			Do("answer Cancel");
			Assert.Equal(4999, Coins);
			Build<CoinsModel>().IncreasePlayerCoinsNotSession(1);
			Do("tap selectButton", "wait 0.1");
			Assert.Equal(0, Coins);
			Assert.Equal(PlayerCharacterType.bear, Build<PlayerModel>().playerCharacter.type);

			Do("tap characterSelectButton", "tap 16_playerCharacter", "tap selectButton");
			Assert.Contains("alert:  \"You need 1 more tokens to unlock this.\" [OK]", printed);
			Do("answer OK");
			// 99 of the 100 bamboo tokens. One more unlocks character 16 and spends all 100.
			Assert.Equal("99 / 100", Label("selectLabel"));
			Build<UnlockTokenModel>().IncreaseCharacterTokens(UnlockToken.BambooToken, 1);
			Do("tap selectButton", "wait 0.1");
			Assert.Equal(0, Build<UnlockTokenModel>().GetUnlockTokens(UnlockToken.BambooToken));
			Assert.True(Build<PlayerCharactersModel>().GetPlayerCharacter(PlayerCharacterType.bamboo).isOwned);
		}

		[Fact]
		public void MysteryBoxPrizesAreDrawnByTheirWeights()
		{
			const int DRAWS = 20000;
			StartMenu();
			MysteryBoxModel box = Build<MysteryBoxModel>();
			Dictionary<string, int> drawn = new Dictionary<string, int>();
			for (int i = 0; i < DRAWS; i++)
			{
				Messenger.Broadcast("POWER_UP_MYSTERY_BOX");
				Messenger.Broadcast("CHECK_MYSTERY_BOX");
				// Each pair of broadcasts draws one prize. Its name comes from whichever of the
				// three prize kinds it holds.
				MysteryBoxPrize prize = box.mysteryBoxPrize;
				string name = prize.type == MysteryBoxType.regular ? prize.regular.ToString()
					: prize.type == MysteryBoxType.premium ? prize.premium.ToString() : prize.grandPrize.ToString();
				drawn[name] = drawn.TryGetValue(name, out int count) ? count + 1 : 1;
			}
			// The odds are weights out of 1000.
			Action<string, int> drawnByOdds = (prize, odds) =>
				Assert.InRange(drawn.GetValueOrDefault(prize) / (double)DRAWS, odds / 1000.0 - 0.01, odds / 1000.0 + 0.01);
			foreach (MysteryBoxRegularType prize in Enum.GetValues(typeof(MysteryBoxRegularType)))
			{
				drawnByOdds(prize.ToString(), box.GetOddsForMysteryBoxPrize(prize));
			}
			foreach (MysteryBoxPremiumType prize in Enum.GetValues(typeof(MysteryBoxPremiumType)))
			{
				drawnByOdds(prize.ToString(), box.GetOddsForMysteryBoxPrize(prize));
			}
			// The 100000 coins prize must come up at least once and at most 100 times, at most
			// 0.5% of the draws.
			Assert.InRange(drawn.GetValueOrDefault("Coins100000"), 1, 100);
		}

		[Fact]
		public void TheMenuEnteredForPowerUpsOpensOnTheUpgradesScreen()
		{
			StartMenu();
			// As the game over screen asks for it.
			Messenger.Broadcast("GO_TO_MENU_SCENE_POWER_UP_WINDOW");
			// The menu then opens on the upgrades screen instead of the main screen, and its menu
			// button goes back to the main screen.
			Do("wait 0.2");
			Assert.True(Shown("upgradesScreen"));
			Assert.False(Shown("menuScreen"));
			Do("tap menuButton", "wait 0.1");
			Assert.False(Shown("upgradesScreen"));
			Assert.True(Shown("menuScreen"));
		}
	}
}
