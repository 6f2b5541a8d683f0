/*
 * The contract for data kept between sessions: trial items, account and login state, advert and
 * notification settings, currencies, scores, area and combo totals, mission progress, owned and
 * selected items, power-up upgrades and counts, and unlock tokens. Many totals pair an all-time
 * value with an InMission variant.
 */
using System.Collections.Generic;

public interface IPermanentDataService {
	/// <summary>
	/// Trial items come back in a dictionary keyed by string, and are saved or deleted one item at
	/// a time.
	/// </summary>
	Dictionary<string, TrialItem> GetTrialItems ();
	void SaveTrialItem (TrialItem item);
	void DeleteTrialItem (TrialItem item);
	
	bool tencentGuestLogin {get;set;}
	
	bool unclaimedWeeklyScorePrize {get;set;}
	
	bool weeklyScoreNotification {get;set;}
	
	/// <summary>
	/// SaveWeeklyRank takes a rank together with its week number, and playerWeelyRanks exposes the
	/// ranks through a getter only.
	/// </summary>
	void SaveWeeklyRank (int rank, int currentWeek);
	Dictionary<int,int> playerWeelyRanks {get;}
	
	
	int userAccountId{get;set;}
	string userAccountPassword{get;set;}
	
	bool previousDataSync { get;set;}
	
	int dailyChallengeNotificationId {get;set;}
	
	bool displayAdverts {get;set;}
	bool displayMenuRubyAdvert {get;set;}
	int lastTimeMenuRubyAdvertDisplayed  {get;set;}
	
	int gameSessionsSinceUpdate {get;set;}
	int chestSplatCount {get;set;}
	
	bool showStarterPack {get;set;}
	
	string weeklyChallengeTimeStamp { get;set;}
	int weeklyChallengeTokenCollected {get;set;}
	int weeklyChallengeWeeksCompleted {get;set;}
	
	/// <summary>
	/// Treasure ownership is tracked per UltimateMysteryBoxTreasure; SetTreasureCollected takes no
	/// flag, so it can only mark a treasure, never clear it.
	/// </summary>
	bool GetDoesPlayerHaveTreasure(UltimateMysteryBoxTreasure treasure);
	void SetTreasureCollected(UltimateMysteryBoxTreasure treasure);
	
	string pushNotificationDeviceId {get;set;}
	
	/// <summary>
	/// SetMenuButtonNewContent likewise takes only the button, with no true or false argument.
	/// </summary>
	bool GetMenuButtonNewContent(MenuScreenButtonTypes button);
	void SetMenuButtonNewContent(MenuScreenButtonTypes button);
	
	int mapPiecesCollected {get;set;}
	
	int dailyChallengeClock{get;set;}
	int consecutiveDailyChallengesComplete{get;set;}
	
	bool dailyChallenge{get;set;}
	
	bool rateApp{get;set;}
	
	int lastDisplayRateApp{get;set;}
	
	bool leaderboardPreviousLogin{get;set;}
	string leaderboardName {get;set;}
	bool achievementsPreviousLogin{get;set;}
	
	
	bool muteMusic{get;set;}
	bool muteSoundEffects {get;set;}
	int lastLoggedIn {get;set;}
	int consecutiveLogins {get;set;}
	int lastPlayWithFriendsReminder {get;set;}
	bool playTutorial{get;set;}
	bool displayInGameUpgradePowerUpTutorial{ get;set;}
	
	int playerCoins { get;set;}
	int playerCoinsInMission { get;set;}
	int playerCoinsSpentInMission { get;set;}
	bool doubleCoins { get;set;}
	int playerPremiumCurrency { get;set;}
	/// <summary>
	/// Free-coin rewards are tracked per FreeCoinsTypes, and this setter also has no flag argument.
	/// </summary>
	bool GetFreeCoinsRewarded(FreeCoinsTypes type);
	void SetFreeCoinsRewarded(FreeCoinsTypes type);
	
	
	int bestScore {get;set;}
	int totalEverScored {get;set;}
	int totalEverScoredInMission {get;set;}
	int bestWeeklyScore {get;set;}
	int weeklyScoreCurrentWeek {get;set;}
	
	
	int totalAmountOfAreasComplete {get;set;}
	int totalAmountOfAreasCompleteInMission {get;set;}
	int highestAmountOfAreasComplete {get;set;}
	
	int totalAmountOfMaxCombos {get;set;}
	int totalAmountOfMaxCombosInMission {get;set;}
	
	/// <summary>
	/// GetScoreMisisonMultiplier returns an int, so any multiplier it gives is a whole number.
	/// </summary>
	int missionSetPosition {get;set;}
	int GetScoreMisisonMultiplier();
	
	/// <summary>
	/// Mission goals are addressed by an int, and unlike the owned-item setters,
	/// SetMissionGoalComplete can set a goal either way.
	/// </summary>
	bool GetMissionGoalComplete(int goal);
	void SetMissionGoalComplete(int goal, bool complete);
	
	/// <summary>
	/// Each item kind (character, cutlass, projectile and gun) has a selected string, a NoTrial
	/// string, and an owned flag per enum value that its setter can only switch on.
	/// </summary>
	string playerCharacter {get;set;}
	
	string playerCharacterNoTrial {get;set;}
	
	bool GetPlayerCharacterOwned (PlayerCharacterType character);
	void SetPlayerCharacterOwned (PlayerCharacterType character);
	
	
	string playerCutlass {get;set;}
	string playerCutlassNoTrial {get;set;}
	
	bool GetPlayerCutlassOwned (PlayerCutlassType cutlassType);
	void SetPlayerCutlassOwned (PlayerCutlassType cutlassType);
	
	string playerProjectile {get;set;}
	string playerProjectileNoTrial {get;set;}
	
	bool GetPlayerProjectileOwned (PlayerProjectileType projectileType);
	void SetPlayerProjectileOwned (PlayerProjectileType projectileType);
	
	string playerGun {get;set;}
	string playerGunNoTrial {get;set;}
	bool GetPlayerGunOwned (PlayerGunType gunType);
	void SetPlayerGunOwned (PlayerGunType gunType);
	
	LanguageType language{get;set;}
	
	/// <summary>
	/// Destroyed-actor counts are read per ActorType, either all-time or InMission;
	/// EnumerateActorDestroyedCount takes only the type.
	/// </summary>
	void EnumerateActorDestroyedCount(ActorType actorType);
	int GetActorTypeDestroyedCount(ActorType actorType);
	int GetActorTypeDestroyedInMissionCount(ActorType actorType);
	
	/// <summary>
	/// Upgrades are set as a PowerUpUpgrade value but read back as a string.
	/// </summary>
	void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade);
	string GetPowerUpUpgrade(PowerUp powerUp);
	
	void SetSingleUseAmount(PowerUpSingleUse singleUse, int amount);
	int GetSingleUseAmount(PowerUpSingleUse singleUse);
	
	void EnumeratePowerUpCollected(InGamePowerUpType powerUp);
	int GetPowerUpCollected(InGamePowerUpType powerUp);
	int GetPowerUpCollectedInMission(InGamePowerUpType powerUp);
	
	int mysteryBoxPurchasedInMission {get;set;}
	
	int GetUnlockTokens(UnlockToken token);
	void SetUnlockTokens(UnlockToken token, int value);
	
	void ClearMissionData ();
}
