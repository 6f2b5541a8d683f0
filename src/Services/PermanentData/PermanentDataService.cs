/*
 * Presents the saved player state through one object: OnInject builds one holder per topic, hands
 * each the same injected IStoreDataService, and every public member afterwards forwards straight
 * to the matching holder. Nothing is cached at this level; caching and persistence rules live in
 * each holder, so AreaData and ComboData persist only increases of their lifetime totals,
 * AudioData caches mute flags, and ActorDestroyData keeps per-actor counts under string keys.
 * Calls must come after injection and OnInject, because each holder field stays null until then.
 * ClearMissionData resets per-mission values across six holders.
 */
using System.Collections.Generic;
using UnityEngine;
using IoC;
using Services.StaticData;
using Services.PermanentData;

namespace Services.PermanentData
{	
	/// <summary>
	/// Permanent data service.
	/// </summary>
	public class PermanentDataService : IInitialize, IPermanentDataService {

		/// <summary>
		/// Each holder is null until OnInject assigns it, so any member of this class used before
		/// OnInject throws NullReferenceException.
		/// </summary>
		private SaleEventData saleEventData;
		private TencentData tencentData;
		private WeeklyScoreBoardData weeklyScoreBoardData;
		private UserAccountData userAccountData;
		private MiscData miscData;
		private WeeklyChallengeData weeklyChallegeData;
		private TreasureData treasureData;
		private PushNotificationData pushNotificationData;
		private MenuButtonData menuButtonData;
		private DailyChallengeData dailyChallengeData;
		private RateAppData rateAppData;
		private LeaderboardStoreData leaderboardStoreData;
		private AudioData audioData;
		private DailyRewardData dailyRewardData;
		private PlayWithFriendsReminderData playWithFriendsReminderData;
		private TutorialData tutorialData;
		private CurrencyData currencyData;
		private ScoreData scoreData;
		private AreaData areaData;
		private ComboData comboData;
		private MissionPositionData missionPositionData;
		private PlayerCharacterData playerCharacterData;
		private PlayerCutlassData playerCutlassData;
		private PlayerProjectileData playerProjectileData;
		private PlayerGunData playerGunData;
		private LanguageData languageData;
		private ActorDestroyData actorDestroyData;
		private PowerUpData powerUpData;
		private UnlockTokenData unlockTokenData;
		
		/// <summary>
		/// Assigned from outside, since only the setter is public; it is read only in OnInject,
		/// which copies the reference into every holder.
		/// </summary>
		[Inject]
		public IStoreDataService storeDataService { private get; set; }

		/// <summary>
		/// Creates one new holder per field and gives each the store reference held at this moment.
		/// If the store is still null here, the holders receive null and fail on their first read
		/// or write; replacing storeDataService later does not reach them, and calling OnInject
		/// again discards every holder along with its cached values.
		/// </summary>
		public void OnInject ()
		{
			saleEventData = new SaleEventData();
			saleEventData.storeDataService = storeDataService;
			
			tencentData = new TencentData();
			tencentData.storeDataService = storeDataService;
			
			weeklyScoreBoardData = new WeeklyScoreBoardData();
			weeklyScoreBoardData.storeDataService = storeDataService;
			
			userAccountData = new UserAccountData();
			userAccountData.storeDataService = storeDataService;

			miscData = new MiscData();
			miscData.storeDataService = storeDataService;
			
			weeklyChallegeData = new WeeklyChallengeData();
			weeklyChallegeData.storeDataService = storeDataService;
			
			treasureData = new TreasureData();
			treasureData.storeDataService = storeDataService;
			
			pushNotificationData = new PushNotificationData();
			pushNotificationData.storeDataService = storeDataService;
			
			menuButtonData = new MenuButtonData();
			menuButtonData.storeDataService = storeDataService;
			
			dailyChallengeData = new DailyChallengeData();
			dailyChallengeData.storeDataService = storeDataService;
			
			rateAppData = new RateAppData();
			rateAppData.storeDataService = storeDataService;
			
			leaderboardStoreData = new LeaderboardStoreData();
			leaderboardStoreData.storeDataService = storeDataService;
			
			audioData = new AudioData();
			audioData.storeDataService = storeDataService;
			
			dailyRewardData = new DailyRewardData();
			dailyRewardData.storeDataService = storeDataService;
			
			playWithFriendsReminderData = new PlayWithFriendsReminderData();
			playWithFriendsReminderData.storeDataService = storeDataService;
			
			tutorialData = new TutorialData();
			tutorialData.storeDataService = storeDataService;
			
			currencyData = new CurrencyData();
			currencyData.storeDataService = storeDataService;
			
			scoreData = new ScoreData();
			scoreData.storeDataService = storeDataService;
			
			areaData = new AreaData();
			areaData.storeDataService = storeDataService;
			
			comboData = new ComboData();
			comboData.storeDataService = storeDataService;
			
			missionPositionData = new MissionPositionData();
			missionPositionData.storeDataService = storeDataService;
			
			playerCharacterData = new PlayerCharacterData();
			playerCharacterData.storeDataService = storeDataService;
			
			playerCutlassData = new PlayerCutlassData();
			playerCutlassData.storeDataService = storeDataService;
			
			playerProjectileData = new PlayerProjectileData();
			playerProjectileData.storeDataService = storeDataService;
			
			playerGunData = new PlayerGunData();
			playerGunData.storeDataService = storeDataService;
			
			languageData = new LanguageData();
			languageData.storeDataService = storeDataService;

			// The ActorDestroyData constructor only builds its dictionaries and does not touch the
			// store, so assigning the store afterwards, as for every holder here, is enough.
			actorDestroyData = new ActorDestroyData();
			actorDestroyData.storeDataService = storeDataService;
			
			powerUpData = new PowerUpData();
			powerUpData.storeDataService = storeDataService;
			
			unlockTokenData = new UnlockTokenData();
			unlockTokenData.storeDataService = storeDataService;
		}
		
		/// <summary>
		/// Returns the holder's dictionary as given, with no copy made in this method; trial items
		/// are saved and deleted one at a time through the two methods below.
		/// </summary>
		public Dictionary<string, TrialItem> GetTrialItems()
		{
			return saleEventData.GetTrialItems();
		}
		
		public void SaveTrialItem(TrialItem item)
		{
			saleEventData.SaveTrialItem(item);
		}
		
		public void DeleteTrialItem(TrialItem item)
		{
			saleEventData.DeleteTrialItem(item);
		}
		
		/// <summary>
		/// From here on every property reads and writes its holder directly, with no caching,
		/// validation or persistence of its own; what happens on each get and set is the holder's
		/// behaviour.
		/// </summary>
		public bool tencentGuestLogin
		{
			get{ return tencentData.tencentGuestLogin; }
			set{ tencentData.tencentGuestLogin = value; }
		}
		
		public bool unclaimedWeeklyScorePrize
		{
			get{ return weeklyScoreBoardData.unclaimedWeeklyScorePrize; }
			set{ weeklyScoreBoardData.unclaimedWeeklyScorePrize = value; }
		}
		
		public bool weeklyScoreNotification
		{
			get{ return weeklyScoreBoardData.weeklyScoreNotification; }
			set{ weeklyScoreBoardData.weeklyScoreNotification = value; }
		}
		
		public void SaveWeeklyRank(int rank, int currentWeek)
		{
			weeklyScoreBoardData.SaveWeeklyRank(rank, currentWeek);
		}
		
		public Dictionary<int, int> playerWeelyRanks
		{
			// Get-only here, so through this class weekly ranks change only by calling
			// SaveWeeklyRank.
			get{ return weeklyScoreBoardData.playerWeelyRanks; }
		}
		
		// User Account Data
		public int userAccountId
		{
			// Id and password go to the same userAccountData holder; this class passes the
			// password string through unchanged.
			get{ return userAccountData.userAccountId; }
			set{ userAccountData.userAccountId = value; }
		}
		
		public string userAccountPassword
		{
			get{ return userAccountData.userAccountPassword;}
			set{ userAccountData.userAccountPassword = value; }
		}
		
		// Misc Data
		public bool previousDataSync
		{
			// Eight unrelated settings share the single miscData holder, each forwarded on its
			// own.
			get{ return miscData.previousDataSync; }
			set{ miscData.previousDataSync = value; }
		}
		
		public int dailyChallengeNotificationId
		{
			get{ return miscData.dailyChallengeNotificationId; }
			set{ miscData.dailyChallengeNotificationId = value; }
		}
		
		public bool displayAdverts
		{
			get{ return miscData.displayAdverts; }
			set{ miscData.displayAdverts = value; }
		}
		
		public bool displayMenuRubyAdvert 
		{
			get{ return miscData.displayMenuRubyAdvert; }
			set{ miscData.displayMenuRubyAdvert = value; }
		}
		
		public int lastTimeMenuRubyAdvertDisplayed 
		{
			get{ return miscData.lastTimeMenuRubyAdvertDisplayed; }
			set{ miscData.lastTimeMenuRubyAdvertDisplayed = value; }
		}
		
		public int gameSessionsSinceUpdate 
		{
			get{ return miscData.gameSessionsSinceUpdate; }
			set{ miscData.gameSessionsSinceUpdate = value; }
		}
		
		public int chestSplatCount
		{
			get { return miscData.chestSplatCount; }
			set { miscData.chestSplatCount = value; }
		}
		
		public bool showStarterPack
		{
			get{ return miscData.showStarterPack; }
			set{ miscData.showStarterPack = value; }
		}
		
		// Weekly Challenge Data
		public string weeklyChallengeTimeStamp 
		{
			// The time stamp is kept as a string; this class does no parsing or formatting of it.
			get{ return weeklyChallegeData.weeklyChallengeTimeStamp; }
			set{ weeklyChallegeData.weeklyChallengeTimeStamp = value; }
		}
		
		public int weeklyChallengeTokenCollected 
		{
			get{ return weeklyChallegeData.weeklyChallengeTokenCollected; }
			set{ weeklyChallegeData.weeklyChallengeTokenCollected = value; }
		}
		
		public int weeklyChallengeWeeksCompleted 
		{
			get	{ return weeklyChallegeData.weeklyChallengeWeeksCompleted; }
			set{ weeklyChallegeData.weeklyChallengeWeeksCompleted = value; }
		}
		
		// Treasure Data
		public bool GetDoesPlayerHaveTreasure(UltimateMysteryBoxTreasure treasure)
		{
			return treasureData.GetDoesPlayerHaveTreasure(treasure);
		}
		
		/// <summary>
		/// SetTreasureCollected takes no flag, so through this class treasure can be marked
		/// collected but not cleared.
		/// </summary>
		public void SetTreasureCollected(UltimateMysteryBoxTreasure treasure){
			treasureData.SetTreasureCollected(treasure);
		}
		
		// Push Notification Data
		public string pushNotificationDeviceId 
		{
			get{ return pushNotificationData.pushNotificationDeviceId; }
			set{ pushNotificationData.pushNotificationDeviceId = value; }
		}
		
		// Menu Button Data
		public bool GetMenuButtonNewContent(MenuScreenButtonTypes button)
		{
			return menuButtonData.GetMenuButtonNewContent(button);
		}
		
		public void SetMenuButtonNewContent(MenuScreenButtonTypes button)
		{
			// SetMenuButtonNewContent likewise takes only the button, so no value can be passed
			// from here.
			menuButtonData.SetMenuButtonNewContent(button);
		}
		
		// Daily Challenge Data
		public int mapPiecesCollected 
		{
			// Four daily challenge values, all forwarded to dailyChallengeData.
			get{ return dailyChallengeData.mapPiecesCollected; }
			set{ dailyChallengeData.mapPiecesCollected = value; }
		}
		
		public int dailyChallengeClock 
		{
			get{ return dailyChallengeData.dailyChallengeClock; }
			set{ dailyChallengeData.dailyChallengeClock = value; }
		}
		
		public int consecutiveDailyChallengesComplete 
		{
			get	{ return dailyChallengeData.consecutiveDailyChallengesComplete; }
			set	{ dailyChallengeData.consecutiveDailyChallengesComplete = value; }
		}
		
		public bool dailyChallenge 
		{
			get	{ return dailyChallengeData.dailyChallenge; }
			set{ dailyChallengeData.dailyChallenge = value; }
		}
		
		// Rate the App Data
		public bool rateApp 
		{
			// Rate-app flag and last display value both live in rateAppData.
			get{ return rateAppData.rateApp; }
			set{ rateAppData.rateApp = value; }
		}
		
		public int lastDisplayRateApp 
		{
			get	{ return rateAppData.lastDisplayRateApp; }
			set{ rateAppData.lastDisplayRateApp = value; }
		}
		
		// Leaderboard Store Data
		public bool leaderboardPreviousLogin 
		{
			get{ return leaderboardStoreData.leaderboardPreviousLogin; }
			set{ leaderboardStoreData.leaderboardPreviousLogin = value; }
		}
		
		public string leaderboardName 
		{
			get{ return leaderboardStoreData.leaderboardName; }
			set{ leaderboardStoreData.leaderboardName = value; }
		}
		
		public bool achievementsPreviousLogin 
		{
			get{ return leaderboardStoreData.achievementsPreviousLogin; }
			set{ leaderboardStoreData.achievementsPreviousLogin = value; }
		}
		
		// Audio Data
		public bool muteMusic 
		{
			// AudioData writes the store on every set; on get it reads the store only while its
			// cached flag is false and its dirty flag is set, so after muteMusic = true the get
			// returns true without a store read.
			get{ return audioData.muteMusic; }
			set{ audioData.muteMusic = value; }
		}
		
		public bool muteSoundEffects 
		{
			get{ return audioData.muteSoundEffects; }
			set{ audioData.muteSoundEffects = value; }
		}
		
		// Daily Reward Data
		public int lastLoggedIn 
		{
			get{ return dailyRewardData.lastLoggedIn; }
			set{ dailyRewardData.lastLoggedIn = value; }
		}
		
		public int consecutiveLogins 
		{
			get{ return dailyRewardData.consecutiveLogins; }
			set{ dailyRewardData.consecutiveLogins = value; }
		}
		
		// Play With Friends Reminder Data
		public int lastPlayWithFriendsReminder 
		{
			get{ return playWithFriendsReminderData.lastPlayWithFriendsReminder; }
			set{ playWithFriendsReminderData.lastPlayWithFriendsReminder = value; }
		}
		
		// Tutorial Data
		public bool playTutorial 
		{
			get{ return tutorialData.playTutorial; }
			set{ tutorialData.playTutorial = value; }
		}
		
		public bool displayInGameUpgradePowerUpTutorial 
		{
			get{ return tutorialData.displayInGameUpgradePowerUpTutorial; }
			set{ tutorialData.displayInGameUpgradePowerUpTutorial = value; }
		}
		
		// Currency Data
		public int playerCoins 
		{
			// Coin, premium currency and free-coin values all live in currencyData, which
			// ClearMissionData also resets through its own ClearMissionData.
			get{ return currencyData.playerCoins; }
			set{ currencyData.playerCoins = value; }
		}
		
		public int playerCoinsInMission 
		{
			get{ return currencyData.playerCoinsInMission; }
			set{ currencyData.playerCoinsInMission = value; }
		}
		
		public int playerCoinsSpentInMission 
		{
			get{ return currencyData.playerCoinsSpentInMission; }
			set{ currencyData.playerCoinsSpentInMission = value; }
		}
		
		public bool doubleCoins 
		{
			get{ return currencyData.doubleCoins; }
			set{ currencyData.doubleCoins = value; }
		}
		
		public int playerPremiumCurrency 
		{
			get{ return currencyData.playerPremiumCurrency;}
			set{ currencyData.playerPremiumCurrency = value;}
		}
		
		public bool GetFreeCoinsRewarded(FreeCoinsTypes type)
		{
			return currencyData.GetFreeCoinsRewarded(type);
		}
		/// <summary>
		/// Takes only the type, so this class can mark a free-coins reward but not unmark it.
		/// </summary>
		public void SetFreeCoinsRewarded(FreeCoinsTypes type)
		{
			currencyData.SetFreeCoinsRewarded(type);
		}
		
		// Score Data
		public int bestScore 
		{
			// scoreData is one of the six holders reset by ClearMissionData.
			get	{ return scoreData.bestScore; }
			set	{ scoreData.bestScore = value; }
		}
		
		public int totalEverScored 
		{
			get	{ return scoreData.totalEverScored;}
			set	{ scoreData.totalEverScored = value; }
		}
		
		public int totalEverScoredInMission 
		{
			get	{ return scoreData.totalEverScoredInMission; }
			set	{ scoreData.totalEverScoredInMission = value; }
		}
		
		public int bestWeeklyScore 
		{
			get	{ return scoreData.bestWeeklyScore; }
			set	{ scoreData.bestWeeklyScore = value; }
		}
		
		public int weeklyScoreCurrentWeek 
		{
			get	{ return scoreData.weeklyScoreCurrentWeek; }
			set{ scoreData.weeklyScoreCurrentWeek = value; }
		}
		
		// Area Data
		public int totalAmountOfAreasComplete 
		{
			// AreaData stores this lifetime total only when the new value is above its cached one,
			// and treats a cached 0 as not loaded. Example: with 5 stored and cached, setting 3
			// leaves the store at 5 while get returns 3.
			get	{ return areaData.totalAmountOfAreasComplete; }
			set{ areaData.totalAmountOfAreasComplete = value; }
		}
		
		public int totalAmountOfAreasCompleteInMission
		{
			// The mission setter in AreaData writes the store every time, so values set here,
			// including the 0 from ClearMissionData, are always persisted.
			get { return areaData.totalAmountOfAreasCompleteInMission; }
			set { areaData.totalAmountOfAreasCompleteInMission = value; }
		}
		
		public int highestAmountOfAreasComplete 
		{
			// Same rule as the lifetime total: only an increase over the cached value reaches the
			// store.
			get{ return areaData.highestAmountOfAreasComplete; }
			set{ areaData.highestAmountOfAreasComplete = value; }
		}
		
		// Combo Data
		public int totalAmountOfMaxCombos 
		{
			// ComboData follows AreaData: the lifetime total is persisted only on increase, the
			// mission total on every set, and ClearMissionData resets the mission total to 0.
			get	{ return comboData.totalAmountOfMaxCombos; }
			set	{ comboData.totalAmountOfMaxCombos = value; }
		}
		
		public int totalAmountOfMaxCombosInMission
		{
			get{ return comboData.totalAmountOfMaxCombosInMission; }
			set{ comboData.totalAmountOfMaxCombosInMission = value; }
		}
		
		// Mission Position Data
		public int GetScoreMisisonMultiplier()
		{
			// Forwards to missionPositionData; this class adds no computation to the multiplier.
			return missionPositionData.GetScoreMisisonMultiplier();
		}
		
		public int missionSetPosition 
		{
			get{ return missionPositionData.missionSetPosition; }
			set{ missionPositionData.missionSetPosition = value; }
		}
		
		public bool GetMissionGoalComplete(int goal) 
		{
			// Goals are addressed by int index; no range check is made here.
			return missionPositionData.GetMissionGoalComplete(goal);
		}
		public void SetMissionGoalComplete(int goal, bool complete) 
		{
			missionPositionData.SetMissionGoalComplete(goal, complete);
		}
		
		// Player Character Data
		public string playerCharacter 
		{
			// Character, cutlass, projectile and gun share one shape: a selected name string, a
			// NoTrial name string, and owned get and set by enum type.
			get{ return playerCharacterData.playerCharacter; }
			set{ playerCharacterData.playerCharacter = value; }
		}
		
		public string playerCharacterNoTrial 
		{
			get{ return playerCharacterData.playerCharacterNoTrial; }
			set{ playerCharacterData.playerCharacterNoTrial = value; }
		}
		
		public bool GetPlayerCharacterOwned(PlayerCharacterType character) 
		{
			return playerCharacterData.GetPlayerCharacterOwned(character);
		}
		
		public void SetPlayerCharacterOwned(PlayerCharacterType character) 
		{
			// Takes no flag, so ownership is marked but never cleared from here.
			playerCharacterData.SetPlayerCharacterOwned(character);
		}
		
		// Player Cutlass Data
		public string playerCutlass 
		{
			get{ return playerCutlassData.playerCutlass; }
			set{ playerCutlassData.playerCutlass = value; }
		}
		
		public string playerCutlassNoTrial 
		{
			get{ return playerCutlassData.playerCutlassNoTrial; }
			set{ playerCutlassData.playerCutlassNoTrial = value; }
		}
		
		public bool GetPlayerCutlassOwned(PlayerCutlassType cutlassType) 
		{
			return playerCutlassData.GetPlayerCutlassOwned(cutlassType);
		}
		
		public void SetPlayerCutlassOwned(PlayerCutlassType cutlassType) 
		{
			playerCutlassData.SetPlayerCutlassOwned(cutlassType);
		}
		
		// Player Projectile Data
		public string playerProjectile 
		{
			get{ return playerProjectileData.playerProjectile; }
			set{ playerProjectileData.playerProjectile = value; }
		}
		
		public string playerProjectileNoTrial 
		{
			get{ return playerProjectileData.playerProjectileNoTrial; }
			set{ playerProjectileData.playerProjectileNoTrial = value; }
		}
		
		public bool GetPlayerProjectileOwned(PlayerProjectileType projectileType) 
		{
			return playerProjectileData.GetPlayerProjectileOwned(projectileType);
		}
		
		public void SetPlayerProjectileOwned(PlayerProjectileType projectileType) 
		{
			playerProjectileData.SetPlayerProjectileOwned(projectileType);
		}
		
		// Player Gun Data
		public string playerGun 
		{
			get{ return playerGunData.playerGun; }
			set{ playerGunData.playerGun = value; }
		}
		
		public string playerGunNoTrial 
		{
			get{ return playerGunData.playerGunNoTrial; }
			set{ playerGunData.playerGunNoTrial = value; }
		}
		
		public bool GetPlayerGunOwned(PlayerGunType gunType) 
		{
			return playerGunData.GetPlayerGunOwned(gunType);
		}
		
		public void SetPlayerGunOwned(PlayerGunType gunType) 
		{
			playerGunData.SetPlayerGunOwned(gunType);
		}
		
		// Language Data
		public LanguageType language 
		{
			// Language passes through as LanguageType.
			get{ return languageData.language; }
			set{ languageData.language = value; }
		}
		
		// Actor Destroy Data
		public void EnumerateActorDestroyedCount(ActorType actorType)
		{
			// Increments both the lifetime and the mission count for the type and writes both to
			// the store. Example: with 4 lifetime and 1 mission stored, one call leaves 5 and 2 in
			// cache and store.
			actorDestroyData.EnumerateActorDestroyedCount(actorType);
		}
		
		public int GetActorTypeDestroyedCount(ActorType actorType)
		{
			return actorDestroyData.GetActorTypeDestroyedCount(actorType);
		}

		public int GetActorTypeDestroyedInMissionCount(ActorType actorType)
		{
			// After ClearMissionData this returns 0: the mission cache is emptied and the store
			// read on the next miss reloads the 0 written there.
			return actorDestroyData.GetActorTypeDestroyedInMissionCount(actorType);
		}
		
		// Power Up Data
		public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade)
		{
			// Upgrades are set as PowerUpUpgrade values but read back as strings.
			powerUpData.SetPowerUpUpgrade(powerUp, upgrade);
		}
		
		public string GetPowerUpUpgrade(PowerUp powerUp)
		{
			return powerUpData.GetPowerUpUpgrade(powerUp);
		}
		
		public void SetSingleUseAmount(PowerUpSingleUse singleUse, int amount)
		{
			powerUpData.SetSingleUseAmount(singleUse, amount);
		}
		
		public int GetSingleUseAmount(PowerUpSingleUse singleUse)
		{
			return powerUpData.GetSingleUseAmount(singleUse);
		}
		
		public void EnumeratePowerUpCollected(InGamePowerUpType powerUp)
		{
			// Power-up collection has one write method and two read methods here, lifetime and
			// in-mission.
			powerUpData.EnumeratePowerUpCollected(powerUp);
		}
		
		public int GetPowerUpCollected(InGamePowerUpType powerUp)
		{
			return powerUpData.GetPowerUpCollected(powerUp);
		}
		
		public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp)
		{
			return powerUpData.GetPowerUpCollectedInMission(powerUp);
		}
		
		public int mysteryBoxPurchasedInMission 
		{
			// Forwarded read-write; powerUpData is also one of the holders reset by
			// ClearMissionData.
			get{ return powerUpData.mysteryBoxPurchasedInMission; }
			set{ powerUpData.mysteryBoxPurchasedInMission = value; }
		}
		
		// Unlock Token Data
		public int GetUnlockTokens(UnlockToken token)
		{
			// Unlock tokens are read and written per token as plain ints.
			return unlockTokenData.GetUnlockTokens(token);
		}
		
		public void SetUnlockTokens(UnlockToken token, int value)
		{
			unlockTokenData.SetUnlockTokens(token, value);
		}
		
		// Clear Mission Data
		public void ClearMissionData()
		{
			// Resets per-mission values in six holders, in this order; lifetime totals in
			// ActorDestroyData, AreaData and ComboData are untouched. ActorDestroyData writes 0 to
			// every ActorType mission key and empties its cache, while AreaData and ComboData set
			// their mission counters to 0 through setters that always persist. If one holder
			// throws, those after it are not reset.
			actorDestroyData.ClearMissionData();
			areaData.ClearMissionData();
			comboData.ClearMissionData();
			currencyData.ClearMissionData();
			scoreData.ClearMissionData();
			powerUpData.ClearMissionData();
		}
	}
}
