/*
 * Groups persisted player settings and progress into small classes, each backed by a key-value
 * store: either an injected IStoreDataService or the helpers inherited from AbstractData. Most
 * properties cache the stored value in a field and write through to the store on every set.
 * Integer and string fields use 0 or empty as "not loaded yet", so a stored 0 or empty value is
 * read again on each access. Boolean flags pair a cached value with a dirty flag, and several
 * store their value inverted so that a stored 0 means true. The constructors leave
 * storeDataService unset, so it must be assigned before any member that uses it is touched.
 */
namespace Services.PermanentData
{
	/// <summary>
	/// Coin and premium currency totals go straight to the store on every access, while the mission
	/// counters and the double-coins flag are cached in fields.
	/// </summary>
	public class CurrencyData
	{
		internal const string PLAYER_COINS_VALUE = "PlayerCoinsValue";
		private const string DOUBLE_COINS = "DoubleCoins";
		internal const string PLAYER_PREMIUM_CURRENCY = "PlayerPremiumCurrency";
		private const string PLAYER_COINS_IN_MISSION = "PlayerCoinsInMission";
		private const string PLAYER_COINS_SPENT_IN_MISSION = "PlayerCoinsSpentInMission";
		/// <summary>
		/// Prefix only; the FreeCoinsTypes member name is appended to form one key per reward type.
		/// </summary>
		private const string FREEE_COINS_REWARDED = "FreeCoinsRewarded";

		/// <summary>
		/// Starts true so the first read of doubleCoins consults the store; the getter clears it
		/// after a read and the setter sets it again.
		/// </summary>
		private bool doubleCoinsDirty = true;
		private bool _doubleCoins;
		private int _playerCoinsInMission;
		private int _playerCoinsSpentInMission;
		
		/// <summary>
		/// Injected store with no default, so every member below that uses it needs it assigned
		/// first; only this class can read it back.
		/// </summary>
		public IStoreDataService storeDataService { private get; set; }
		
		public CurrencyData()
		{
		
		}
		
		public int playerCoins
		{
			// No cache: each get calls GetInt with 500 as the second argument, and each set writes
			// straight through.
			get { return storeDataService.GetInt(PLAYER_COINS_VALUE, 500); }
			set { storeDataService.SetInt(PLAYER_COINS_VALUE, value); }
		}
		
		public bool doubleCoins 
		{
			get
			{ 
				// A cached true is returned with no store read; a cached false is trusted only
				// after a read has cleared the dirty flag. Because the setter marks dirty again,
				// setting false makes the next get reread the key it just wrote.
				if(_doubleCoins || !doubleCoinsDirty) return _doubleCoins;

				_doubleCoins = storeDataService.GetInt(DOUBLE_COINS) != 0;
				doubleCoinsDirty = false; 
				return _doubleCoins;
			}
			set
			{
				// Stored as 1 for true and 0 for false, matching the != 0 test in the getter.
				int val = value == true ? 1 : 0;
				storeDataService.SetInt(DOUBLE_COINS, val);
				_doubleCoins = value;
				doubleCoinsDirty = true; 
			}
		}
		
		public int playerPremiumCurrency
		{
			// Uncached like playerCoins, with 3 passed as GetInt's second argument.
			get { return storeDataService.GetInt(PLAYER_PREMIUM_CURRENCY, 3); }
			set { storeDataService.SetInt(PLAYER_PREMIUM_CURRENCY, value); }
		}
		
		public int playerCoinsInMission 
		{
			get
			{
				// 0 doubles as "not loaded": while the field is 0 the getter reads the store, so a
				// stored 0 costs one read per access. Every int property in this file with a
				// backing field uses this getter pattern.
				if(_playerCoinsInMission == 0)
				{
					_playerCoinsInMission = storeDataService.GetInt(PLAYER_COINS_IN_MISSION);
				}
				return _playerCoinsInMission;
			}
			
			set 
			{
				// Any value is persisted, including lower ones and 0, unlike the increase-only
				// setters in MiscData and MissionPositionData.
				storeDataService.SetInt(PLAYER_COINS_IN_MISSION, value);
				_playerCoinsInMission = value;
			}
		}
		
		public int playerCoinsSpentInMission
		{
			get
			{
				if(_playerCoinsSpentInMission == 0)
				{
					_playerCoinsSpentInMission = storeDataService.GetInt(PLAYER_COINS_SPENT_IN_MISSION);
				}
				return _playerCoinsSpentInMission;
			}
			
			set 
			{
				storeDataService.SetInt(PLAYER_COINS_SPENT_IN_MISSION, value);
				_playerCoinsSpentInMission = value;
			}
		}
		
		public void ClearMissionData()
		{
			// Both counters are reset through their setters, so store and cache are zeroed
			// together; later gets reread the stored 0 under the load-on-zero rule.
			playerCoinsInMission = 0;
			playerCoinsSpentInMission = 0;
		}
		
		public bool GetFreeCoinsRewarded(FreeCoinsTypes type)
		{
			// Any nonzero stored int counts as rewarded.
			bool rewarded = storeDataService.GetInt(FREEE_COINS_REWARDED + type.ToString()) != 0;
			return rewarded;
		}
		
		public void SetFreeCoinsRewarded(FreeCoinsTypes type)
		{
			// Only ever writes 1; this class offers no call that writes 0 back for a reward type.
			storeDataService.SetInt(FREEE_COINS_REWARDED + type.ToString(), 1);
		}
	}

	/// <summary>
	/// Daily challenge progress: three cached counters and one flag stored inverted.
	/// </summary>
	public class DailyChallengeData 
	{
		private const string MAP_PIECES_COLLECTED = "MAP_PIECES_COLLECTED";
		private const string DAILY_CHALLENGE_CLOCK = "DAILY_CHALLENGE_CLOCK";
		private const string CONSECUTIVE_DAILY_CHALLENGES_COMPLETE = "CONSECUTIVE_DAILY_CHALLENGES_COMPLETE";
		private const string DAILY_CHALLENGE = "DAILY_CHALLENGE";

		private int _mapPiecesCollected;
		private int _dailyChallengeClock;
		private int _consecutiveDailyChallengesComplete;

		private bool dailyChallengeDirty = true;
		/// <summary>
		/// Starts true because the flag is stored inverted: a stored 0 reads as true, so the first
		/// get must consult the store.
		/// </summary>
		private bool _dailyChallenge = true;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public DailyChallengeData()
		{
		
		}
		
		public int mapPiecesCollected
		{
			get 
			{
				if(_mapPiecesCollected == 0)
				{
					_mapPiecesCollected = storeDataService.GetInt(MAP_PIECES_COLLECTED);
				}
				return _mapPiecesCollected;
			}
			set 
			{
				storeDataService.SetInt(MAP_PIECES_COLLECTED, value);
				_mapPiecesCollected = value;
			}
		}
		
		public int dailyChallengeClock
		{
			get 
			{
				if(_dailyChallengeClock == 0)
				{
					_dailyChallengeClock = storeDataService.GetInt(DAILY_CHALLENGE_CLOCK);
				}
				return _dailyChallengeClock;
			}
			set 
			{
				storeDataService.SetInt(DAILY_CHALLENGE_CLOCK, value);
				_dailyChallengeClock = value;
			}
		}
		
		public int consecutiveDailyChallengesComplete 
		{
			get
			{
				if(_consecutiveDailyChallengesComplete == 0)
				{
					_consecutiveDailyChallengesComplete = storeDataService.GetInt(CONSECUTIVE_DAILY_CHALLENGES_COMPLETE);
				}
				return _consecutiveDailyChallengesComplete;
			}
			set
			{
				storeDataService.SetInt(CONSECUTIVE_DAILY_CHALLENGES_COMPLETE, value);
				_consecutiveDailyChallengesComplete = value;
			}
		}
		
		public bool dailyChallenge
		{
			get
			{	
				// A cached false is final until the setter runs; a cached true is checked against
				// the store once and then trusted until the next set. Example: store holds 1, so
				// the first get reads 1 and returns false, and later gets return false with no
				// read.
				if(!_dailyChallenge || !dailyChallengeDirty) return _dailyChallenge;
				
				_dailyChallenge = storeDataService.GetInt(DAILY_CHALLENGE) == 0;
				dailyChallengeDirty = false; 
				return _dailyChallenge;
			}
			set
			{
				// Inverted encoding: true is written as 0 and false as 1, matching the == 0 test
				// in the getter.
				int val = value == true ? 0 : 1;
				storeDataService.SetInt(DAILY_CHALLENGE, val);
				_dailyChallenge = value;
				dailyChallengeDirty = true; 
			}
		}
	}

	/// <summary>
	/// Two cached login counters using the same load-on-zero, write-through pattern as the currency
	/// mission counters.
	/// </summary>
	public class DailyRewardData 
	{
		private const string LAST_LOGGED_IN = "LAST_LOGGED_IN";
		private const string CONSECUTIVE_LOGINS = "CONSECUTIVE_LOGINS";
		
		private int _lastLoggedIn;
		private int _consecutiveLogins;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public DailyRewardData()
		{
		
		}
		
		public int lastLoggedIn {
			get 
			{
				if(_lastLoggedIn == 0)
				{
					_lastLoggedIn = storeDataService.GetInt(LAST_LOGGED_IN);
				}
				return _lastLoggedIn;
			}
			set 
			{
				storeDataService.SetInt(LAST_LOGGED_IN, value);
				_lastLoggedIn = value;
			}
		}
		
		public int consecutiveLogins {
			get 
			{
				if(_consecutiveLogins == 0)
				{
					_consecutiveLogins = storeDataService.GetInt(CONSECUTIVE_LOGINS);
				}
				return _consecutiveLogins;
			}
			set 
			{
				storeDataService.SetInt(CONSECUTIVE_LOGINS, value);
				_consecutiveLogins = value;
			}
		}
		
	}

	/// <summary>
	/// Persists the chosen LanguageType as its underlying int.
	/// </summary>
	public class LanguageData
	{
		const string LANGUAGE = "languageValue";
		
		LanguageType _language = LanguageType.english;
		
		public IStoreDataService storeDataService { private get; set; }

		public LanguageData()
		{
			
		}
		
		public LanguageType language
		{
			get 
			{ 
				// english doubles as "not loaded", so while the language is english the store is
				// read on every access. The stored int is cast straight to LanguageType.
				if(_language != LanguageType.english) return _language;
				
				_language = (LanguageType)storeDataService.GetInt(LANGUAGE);
				return _language;
			}
			set
			{
				_language = value;
				// Written as the enum's int value, the same form the getter casts back.
				storeDataService.SetInt(LANGUAGE, (int)value);
			}
		}
	}

	/// <summary>
	/// Two persisted login flags that cache like doubleCoins, plus a cached name string.
	/// </summary>
	public class LeaderboardStoreData
	{
		private const string LEADERBOARD_PREVIOUSLY_LOGIN = "LeaderboardPreviousLogin";
		private const string LEADERBOARD_NAME = "LEADERBOARD_NAME";
		private const string ACHIEVEMENTS_PREVIOUSLY_LOGIN = "AchievementsPreviousLogin";
		
		private bool leaderboardPreviousLoginDirty = true;
		private bool _leaderboardPreviousLogin;
		private string _leaderboardName;
		private bool achievementsPreviousLoginDirty = true;
		private bool _achievementsPreviousLogin;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public LeaderboardStoreData()
		{
		
		}
		
		public bool leaderboardPreviousLogin
		{
			get 
			{
				// Same rule as doubleCoins: a cached true skips the store, and a cached false is
				// reread after every set.
				if(_leaderboardPreviousLogin || !leaderboardPreviousLoginDirty) return _leaderboardPreviousLogin;
				
				_leaderboardPreviousLogin = storeDataService.GetInt(LEADERBOARD_PREVIOUSLY_LOGIN) != 0;
				leaderboardPreviousLoginDirty = false; 
				return _leaderboardPreviousLogin;
			}
			set 
			{
				int val = value == true ? 1 : 0;
				storeDataService.SetInt(LEADERBOARD_PREVIOUSLY_LOGIN, val);
				_leaderboardPreviousLogin = value;
				leaderboardPreviousLoginDirty = true; 
			}
		}
		
		public string leaderboardName
		{
			get 
			{
				// A null or empty cache triggers a store read, so an empty stored name is reread
				// on each access.
				if(string.IsNullOrEmpty(_leaderboardName))
				{
					_leaderboardName = storeDataService.GetString(LEADERBOARD_NAME);	
				}
				return _leaderboardName;
			}
			set 
			{
				storeDataService.SetString(LEADERBOARD_NAME, value);
				_leaderboardName = value;
			}
		}
		
		public bool achievementsPreviousLogin
		{
			get 
			{
				// Same caching as leaderboardPreviousLogin, with its own key and dirty flag.
				if(_achievementsPreviousLogin || !achievementsPreviousLoginDirty) return _achievementsPreviousLogin;
				
				_achievementsPreviousLogin = storeDataService.GetInt(ACHIEVEMENTS_PREVIOUSLY_LOGIN) != 0;
				achievementsPreviousLoginDirty = false; 
				return _achievementsPreviousLogin;
			}
			set 
			{
				int val = value == true ? 1 : 0;
				storeDataService.SetInt(ACHIEVEMENTS_PREVIOUSLY_LOGIN, val);
				_achievementsPreviousLogin = value;
				achievementsPreviousLoginDirty = true; 
			}
		}
	}

	/// <summary>
	/// Per-button "new content" markers keyed by the menu button enum name, with no cache.
	/// </summary>
	public class MenuButtonData
	{
		private const string MENU_BUTTONS_NEW = "MenuButtonsNew";
		
		public IStoreDataService storeDataService { private get; set; }

		public MenuButtonData()
		{
			
		}

		public bool GetMenuButtonNewContent(MenuScreenButtonTypes button)
		{
			// Reports new content for any stored value other than 1, so a button counts as new
			// until SetMenuButtonNewContent writes 1 for it, and from then on returns false.
			return storeDataService.GetInt(MENU_BUTTONS_NEW + button.ToString()) != 1;
		}
		
		public void SetMenuButtonNewContent(MenuScreenButtonTypes button)
		{
			storeDataService.SetInt(MENU_BUTTONS_NEW + button.ToString(), 1);
		}

	}
	/// <summary>
	/// Assorted flags and counters; several int setters persist only increases, and the
	/// default-true flags are stored inverted.
	/// </summary>
	public class MiscData
	{
		internal const string PREVIOUS_DATA_SYNC = "PreviousDataSync";
		private const string DISPLAY_ADVERTS = "DisplayAdverts";
		private const string DISPLAY_MENU_RUBY_ADVERT = "displayMenuRubyAdvert";
		private const string SHOW_STARTER_PACK = "SHOW_STARTER_PACK";
		
		private static readonly string DAILY_CHALLENGE_NOTIFICATION_ID = "DailyChallengeNotificationId";
		/// <summary>
		/// VERSION_NUMBER is part of the key, so a build with a different number reads and writes a
		/// different key, leaving counts from other builds untouched.
		/// </summary>
		private static readonly string GAME_SESSIONS_SINCE_UPDATE = "GameSessionsSinceUpate_" + BuildVersion.VERSION_NUMBER;
		private static readonly string LAST_TIME_MENU_RUBY_ADVERT_DISPLAYED = "LAST_TIME_MENU_RUBY_ADVERT_DISPLAYED";
		private static readonly string CHEST_SPLAT_COUNT = "CHEST_SPLAT_COUNT";
		
		private bool previousDataSyncDirty = true;
		private bool _previousDataSync;
		private int _dailyChallengeNotificationId;
		private int _gameSessionsSinceUpdate;
		
		private bool displayAdvertsDirty = true;
		private bool _displayAdverts = true;
		
		private bool displayMenuRubyAdvertDirty = true;
		private bool _displayMenuRubyAdvert = true;
		
		private int _lastTimeMenuRubyAdvertDisplayed;
		
		private int _chestSplatCount;
		
		private bool showStarterPackDirty = true;
		private bool _showStarterPack = true;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public MiscData()
		{
		
		}
		
		public bool previousDataSync
		{
			get 
			{ 
				// Same caching rule as doubleCoins: a cached true skips the store, and a cached
				// false is reread after each set.
				if(_previousDataSync || !previousDataSyncDirty) return _previousDataSync;
				
				_previousDataSync = storeDataService.GetInt(PREVIOUS_DATA_SYNC) != 0;
				previousDataSyncDirty = false; 
				return _previousDataSync;
			}
			set
			{
				var val = value == true ? 1 : 0;
				storeDataService.SetInt(PREVIOUS_DATA_SYNC, val);
				_previousDataSync = value;
				previousDataSyncDirty = true;
			}
		}
		
		public int dailyChallengeNotificationId
		{
			get
			{
				if(_dailyChallengeNotificationId == 0)
				{
					_dailyChallengeNotificationId = storeDataService.GetInt(DAILY_CHALLENGE_NOTIFICATION_ID);
				}
				return _dailyChallengeNotificationId;
			}
			set
			{
				// Only a value larger than the field as it stands reaches the store, but the field
				// takes any value. Example: field 5, set 3, so the store keeps 5 while this
				// instance returns 3. Before any get the field is 0, so any positive value is
				// written.
				if(value > _dailyChallengeNotificationId)
				{
					storeDataService.SetInt(DAILY_CHALLENGE_NOTIFICATION_ID, value);
				}
				_dailyChallengeNotificationId = value;
			}
		}
		
		public int gameSessionsSinceUpdate
		{
			get
			{
				if(_gameSessionsSinceUpdate == 0)
				{
					_gameSessionsSinceUpdate = storeDataService.GetInt(GAME_SESSIONS_SINCE_UPDATE);
				}
				return _gameSessionsSinceUpdate;
			}
			set
			{	
				// Same increase-only persistence as dailyChallengeNotificationId.
				if(value > _gameSessionsSinceUpdate)
				{
					storeDataService.SetInt(GAME_SESSIONS_SINCE_UPDATE, value);
				}
				_gameSessionsSinceUpdate = value;
			}
		}
		
		public bool displayAdverts 
		{
			get
			{	
				// Inverted default-true flag: a stored 0 reads as true, and once false is cached
				// it is returned with no store read until the next set.
				if(!_displayAdverts || !displayAdvertsDirty) return _displayAdverts;
				
				_displayAdverts = storeDataService.GetInt(DISPLAY_ADVERTS) == 0;
				displayAdvertsDirty = false; 
				return _displayAdverts;
			}
			set
			{
				int val = value == true ? 0 : 1;
				storeDataService.SetInt(DISPLAY_ADVERTS, val);
				_displayAdverts = value;
				displayAdvertsDirty = true; 
			}
		}
		
		public bool displayMenuRubyAdvert 
		{
			get
			{	
				// Same inverted caching as displayAdverts, under its own key and dirty flag.
				if(!_displayMenuRubyAdvert || !displayMenuRubyAdvertDirty) return _displayMenuRubyAdvert;
				
				_displayMenuRubyAdvert = storeDataService.GetInt(DISPLAY_MENU_RUBY_ADVERT) == 0;
				displayMenuRubyAdvertDirty = false; 
				return _displayMenuRubyAdvert;
			}
			set
			{
				int val = value == true ? 0 : 1;
				storeDataService.SetInt(DISPLAY_MENU_RUBY_ADVERT, val);
				_displayMenuRubyAdvert = value;
				displayMenuRubyAdvertDirty = true; 
			}
		}
		
		public int lastTimeMenuRubyAdvertDisplayed 
		{ 
			get
			{	
				if(_lastTimeMenuRubyAdvertDisplayed == 0) 
				{
					_lastTimeMenuRubyAdvertDisplayed = storeDataService.GetInt(LAST_TIME_MENU_RUBY_ADVERT_DISPLAYED);
				}
				return _lastTimeMenuRubyAdvertDisplayed;
			}
			set
			{
				// Increase-only persistence, as in dailyChallengeNotificationId.
				if(value > _lastTimeMenuRubyAdvertDisplayed) 
				{
					storeDataService.SetInt(LAST_TIME_MENU_RUBY_ADVERT_DISPLAYED, value);
				}
				_lastTimeMenuRubyAdvertDisplayed = value; 
			} 
		}
		
		public int chestSplatCount
		{
			get
			{	
				if(_chestSplatCount == 0) 
				{
					_chestSplatCount = storeDataService.GetInt(CHEST_SPLAT_COUNT);
				}
				
				return _chestSplatCount;
			}
			set
			{
				// Increase-only persistence; a lower value changes only the in-memory count.
				if(value > _chestSplatCount) 
				{
					storeDataService.SetInt(CHEST_SPLAT_COUNT, value);
				}
				_chestSplatCount = value; 
			} 
		}
		
		public bool showStarterPack
		{
			get
			{ 
				// Same inverted caching as displayAdverts.
				if(!_showStarterPack || !showStarterPackDirty) return _showStarterPack;
				
				_showStarterPack = storeDataService.GetInt(SHOW_STARTER_PACK) == 0;
				showStarterPackDirty = false; 
				return _showStarterPack;
			}
			set
			{
				int val = value == true ? 0 : 1;
				storeDataService.SetInt(SHOW_STARTER_PACK, val);
				_showStarterPack = value;
				showStarterPackDirty = true; 
			}
		}
	}

	/// <summary>
	/// Mission set position plus per-goal completion flags, each cached in memory in front of the
	/// store.
	/// </summary>
	public class MissionPositionData
	{
		private const string MISSION_SET_POSITION = "MissionSetPosition";
		private const string MISSION_GOAL_COMPLETE = "MissionGoalComplete";
		
		private int _missionSetPosition;
		/// <summary>
		/// Per-goal cache: a goal absent from the dictionary is read once from the store, and after
		/// that it is served from memory even when false.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, bool> missionGoalComplete = new System.Collections.Generic.Dictionary<int, bool>();
		
		public IStoreDataService storeDataService { private get; set; }
		
		public MissionPositionData()
		{
		
		}
		
		public int GetScoreMisisonMultiplier()
		{
			// The multiplier is one more than the position, e.g. position 0 gives 1 and position 2
			// gives 3; it goes through missionSetPosition, so it may read the store.
			return missionSetPosition + 1;	
		}
		
		public int missionSetPosition
		{
			get 
			{
				if(_missionSetPosition == 0)
				{
					_missionSetPosition = storeDataService.GetInt(MISSION_SET_POSITION);
				}
				return _missionSetPosition;
			}
			set 
			{
				// Increase-only persistence; the field still takes lower values.
				if(value > _missionSetPosition)
				{
					storeDataService.SetInt(MISSION_SET_POSITION, value);
				}
				_missionSetPosition = value;
			}
		}
		public bool GetMissionGoalComplete(int goal)
		{
			if(missionGoalComplete.ContainsKey(goal)) return missionGoalComplete[goal];
			
			// The key is the prefix followed by the goal number, e.g. goal 4 gives
			// "MissionGoalComplete4"; the chained assignment caches the result and returns it.
			return missionGoalComplete[goal] = storeDataService.GetInt(MISSION_GOAL_COMPLETE + goal) != 0;
		}
		
		public void SetMissionGoalComplete(int goal, bool complete)
		{
			// Writes 1 or 0, so unlike the ownership setters this one can clear a goal again.
			storeDataService.SetInt(MISSION_GOAL_COMPLETE + goal, complete == true ? 1 : 0);
			missionGoalComplete[goal] = complete;
		}
	}
	
	/// <summary>
	/// A single cached int under one key, using the load-on-zero, write-through pattern.
	/// </summary>
	public class PlayWithFriendsReminderData 
	{
		private const string LAST_PLAY_WITH_FRIENDS_REMINDER = "LAST_PLAY_WITH_FRIENDS_REMINDER";
		
		private int _lastPlayWithFriendsReminder;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public PlayWithFriendsReminderData()
		{
		
		}
		
		public int lastPlayWithFriendsReminder 
		{
			get 
			{
				if(_lastPlayWithFriendsReminder == 0)
				{
					_lastPlayWithFriendsReminder = storeDataService.GetInt(LAST_PLAY_WITH_FRIENDS_REMINDER);
				}
				return _lastPlayWithFriendsReminder;
			}
			set 
			{
				storeDataService.SetInt(LAST_PLAY_WITH_FRIENDS_REMINDER, value);
				_lastPlayWithFriendsReminder = value;
			}
		}
		
	}
	
	/// <summary>
	/// Storage goes through inherited AbstractData helpers instead of an injected service; the
	/// selected and no-trial values are plain string reads and writes here.
	/// </summary>
	public class PlayerCharacterData : AbstractData
	{
		private const string PLAYER_CHARACTER_VALUE = "PlayerCharacterValue";
		private const string PLAYER_CHARACTER_NO_TRIAL_VALUE = "PlayerCharacterNoTrialValue";
		internal const string PLAYER_CHARACTER_OWNED = "PlayerCharacterOwned";
		
		public PlayerCharacterData()
		{
		
		}
		
		public string playerCharacter
		{
			get { return GetString(PLAYER_CHARACTER_VALUE); }
			set { SetString(PLAYER_CHARACTER_VALUE, value); }
		}
		
		public string playerCharacterNoTrial
		{
			get { return GetString(PLAYER_CHARACTER_NO_TRIAL_VALUE); }
			set { SetString(PLAYER_CHARACTER_NO_TRIAL_VALUE, value); }
		}
		
		public bool GetPlayerCharacterOwned(PlayerCharacterType character)
		{
			string playerCharacterOwned = PLAYER_CHARACTER_OWNED + character.ToString();
			// The key is PLAYER_CHARACTER_OWNED plus the enum name, read with GetBool, while
			// SetPlayerCharacterOwned writes the int 1 under the same key.
			return GetBool(playerCharacterOwned);
		}
		
		public void SetPlayerCharacterOwned(PlayerCharacterType character)
		{
			string playerCharacterOwned = PLAYER_CHARACTER_OWNED + character.ToString();
			SetInt(playerCharacterOwned, 1);
		}
	}
	
	/// <summary>
	/// Same layout as PlayerCharacterData, for cutlasses.
	/// </summary>
	public class PlayerCutlassData : AbstractData
	{
		private const string PLAYER_CUTLASS_VALUE = "PlayerCutlassValue";
		private const string PLAYER_CUTLASS_NO_TRIAL_VALUE = "PlayerCutlassNoTrialValue";
		private const string PLAYER_CUTLASS_OWNED = "PlayerCutlassOwned";
		
		
		public PlayerCutlassData()
		{
			
		}
		
		public string playerCutlass
		{
			get { return GetString(PLAYER_CUTLASS_VALUE); }
			set { SetString(PLAYER_CUTLASS_VALUE, value); }
		}
		
		public string playerCutlassNoTrial
		{
			get { return GetString(PLAYER_CUTLASS_NO_TRIAL_VALUE); }
			set { SetString(PLAYER_CUTLASS_NO_TRIAL_VALUE, value); }
		}
		

		public bool GetPlayerCutlassOwned(PlayerCutlassType cutlassType)
		{
			string playerCutlassOwned = PLAYER_CUTLASS_OWNED + cutlassType.ToString();
			return GetBool(playerCutlassOwned);
		}
		
		public void SetPlayerCutlassOwned(PlayerCutlassType cutlassType)
		{
			string playerCutlassOwned = PLAYER_CUTLASS_OWNED + cutlassType.ToString();
			SetInt(playerCutlassOwned, 1);
		}	
	}
	
	/// <summary>
	/// Same layout as PlayerCharacterData, for guns.
	/// </summary>
	public class PlayerGunData : AbstractData
	{
		private const string PLAYER_GUN_VALUE = "PlayerGunValue";
		private const string PLAYER_GUN_NO_TRIAL_VALUE = "PlayerGunNoTrialValue";
		private const string PLAYER_GUN_OWNED = "PlayerGunOwned";
		
		public PlayerGunData()
		{
			
		}
		
		public string playerGun
		{
			get { return GetString(PLAYER_GUN_VALUE); }
			set { SetString(PLAYER_GUN_VALUE, value); }
		}
		
		public string playerGunNoTrial
		{
			get { return GetString(PLAYER_GUN_NO_TRIAL_VALUE); }
			set { SetString(PLAYER_GUN_NO_TRIAL_VALUE, value); }
		}
		
		public bool GetPlayerGunOwned(PlayerGunType gunType)
		{
			string playerGunOwned = PLAYER_GUN_OWNED + gunType.ToString();
			
			return GetBool(playerGunOwned);
		}
		
		public void SetPlayerGunOwned(PlayerGunType gunType)
		{
			string playerGunOwned = PLAYER_GUN_OWNED + gunType.ToString();
			SetInt(playerGunOwned, 1);
		}	
	}
	
	/// <summary>
	/// Same layout as PlayerCharacterData, for projectiles.
	/// </summary>
	public class PlayerProjectileData : AbstractData
	{
		private const string PLAYER_PROJECTILE_VALUE = "PlayerProjectileValue";
		private const string PLAYER_PROJECTILE_NO_TRIAL_VALUE = "PlayerProjectileNoTrialValue";
		internal const string PLAYER_PROJECTILE_OWNED = "PlayerProjectileOwned";
		
		public PlayerProjectileData()
		{
		
		}
		
		public string playerProjectile
		{
			get { return GetString(PLAYER_PROJECTILE_VALUE); }
			set { SetString(PLAYER_PROJECTILE_VALUE, value); }
		}
		
		public string playerProjectileNoTrial
		{
			get { return GetString(PLAYER_PROJECTILE_NO_TRIAL_VALUE); }
			set { SetString(PLAYER_PROJECTILE_NO_TRIAL_VALUE, value); }
		}
		
		public bool GetPlayerProjectileOwned(PlayerProjectileType projectile)
		{
			string playerProjectileOwned = PLAYER_PROJECTILE_OWNED + projectile.ToString();
			return GetBool(playerProjectileOwned);
		}
		
		public void SetPlayerProjectileOwned(PlayerProjectileType projectile)
		{
			string playerProjectileOwned = PLAYER_PROJECTILE_OWNED + projectile.ToString();
			SetInt(playerProjectileOwned, 1);
		}
	}
	
	/// <summary>
	/// Caches upgrades, single-use amounts and collection counts in dictionaries in front of the
	/// store; collection counts are kept twice, as a lifetime total and a per-mission total that
	/// ClearMissionData resets.
	/// </summary>
	public class PowerUpData 
	{
		private const string POWER_UP_UPGRADES = "POWER_UP_UPGRADES_";
		private const string POWER_UP_SINGLE_USE = "POWER_UP_SINGLE_USE_";
		private const string POWER_UP_COLLECTED = "POWER_UP_COLLECTED_";
		private const string POWER_UP_COLLECTED_IN_MISSION = "POWER_UP_COLLECTED_IN_MISSION_";
		private const string MYSTERY_BOX_PURCHASED_IN_MISSION = "MYSTERY_BOX_PURCHASED_IN_MISSION";
		
		private System.Collections.Generic.Dictionary<string, string> powerUpUpgrades = new System.Collections.Generic.Dictionary<string, string>();
		private System.Collections.Generic.Dictionary<string, int> powerUpSingleUse = new System.Collections.Generic.Dictionary<string, int>();
		/// <summary>
		/// Created in the constructor with InGamePowerUpTypeEnumComparer instances rather than the
		/// default comparer.
		/// </summary>
		private System.Collections.Generic.Dictionary<InGamePowerUpType, int> powerUpCollected;
		private System.Collections.Generic.Dictionary<InGamePowerUpType, int> powerUpCollectedInMission;
		
		private int _mysteryBoxPurchasedInMission;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public PowerUpData()
		{
			powerUpCollected = new System.Collections.Generic.Dictionary<InGamePowerUpType, int>(InGamePowerUpTypeEnumComparer.dataInstance);
			powerUpCollectedInMission = new System.Collections.Generic.Dictionary<InGamePowerUpType, int>(InGamePowerUpTypeEnumComparer.dataMissionInstance);
		}
		
		public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade)
		{
			string key = POWER_UP_UPGRADES + powerUp.ToString();
			string val = upgrade.ToString();
			
			// The cache is updated before the store write, and the upgrade is kept as its enum
			// name string.
			powerUpUpgrades[key] = val;
			storeDataService.SetString(key,val);
		}
		
		public string GetPowerUpUpgrade(PowerUp powerUp)
		{
			string key = POWER_UP_UPGRADES + powerUp.ToString();
			
			if(powerUpUpgrades.ContainsKey(key))
			{
				return powerUpUpgrades[key];
			}
			
			// Whatever the store returns is cached, so each key is read from the store at most
			// once.
			string powerUpUpgradesVal = storeDataService.GetString(key);
			powerUpUpgrades[key] = powerUpUpgradesVal;
			return  powerUpUpgradesVal;
		}
		
		public void SetSingleUseAmount(PowerUpSingleUse singleUse, int amount)
		{
			string key = POWER_UP_SINGLE_USE + singleUse.ToString();
			powerUpSingleUse[key] = amount;
			storeDataService.SetInt(key, powerUpSingleUse[key]);
		}
		
		public int GetSingleUseAmount(PowerUpSingleUse singleUse)
		{
			string key = POWER_UP_SINGLE_USE + singleUse.ToString();
			
			if(powerUpSingleUse.ContainsKey(key))
			{
				return powerUpSingleUse[key];
			}
			
			int val;
			// Shotgun shells alone pass 3 as GetInt's second argument; other types use the
			// single-argument call.
			if(singleUse == PowerUpSingleUse.SHOTGUN_SHELLS)
			{
				val = storeDataService.GetInt(key,3);
			}
			else
			{
				val = storeDataService.GetInt(key);
			}
			
			powerUpSingleUse[key] = val;
			return val;
		}
		
		
		public void EnumeratePowerUpCollected(InGamePowerUpType powerUp)
		{
			string key = POWER_UP_COLLECTED + powerUp.ToString();
			
			if(!powerUpCollected.ContainsKey(powerUp))
			{
				powerUpCollected[powerUp] = storeDataService.GetInt(key);
			}
			
			// Loads the lifetime count on first use, then pre-increments it in the dictionary and
			// writes the new value. Example: stored 7 is cached as 7, and 8 is written. The
			// per-mission count is then bumped the same way, so each call raises both totals by
			// one.
			int val = ++powerUpCollected[powerUp];
			storeDataService.SetInt(key, val);
			
			EnumeratePowerUpCollectedInMission(powerUp);
			
		}

		public int GetPowerUpCollected(InGamePowerUpType powerUp)
		{
			string key = POWER_UP_COLLECTED + powerUp.ToString();
			
			if(powerUpCollected.ContainsKey(powerUp))
			{
				return powerUpCollected[powerUp];
			}
			int val = storeDataService.GetInt(key);
			powerUpCollected[powerUp] = val;
			return val;
		}
		
		/// <summary>
		/// Called only from EnumeratePowerUpCollected, so the per-mission count never moves on its
		/// own.
		/// </summary>
		private void EnumeratePowerUpCollectedInMission(InGamePowerUpType powerUp)
		{
			string key = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();
			
			if(!powerUpCollectedInMission.ContainsKey(powerUp))
			{
				powerUpCollectedInMission[powerUp] = storeDataService.GetInt(key);
			}
			int val = ++powerUpCollectedInMission[powerUp];
			storeDataService.SetInt(key, val);
			
		}
		
		public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp)
		{
			if(powerUpCollectedInMission.ContainsKey(powerUp))
			{
				return powerUpCollectedInMission[powerUp];
			}
			
			string key = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();
			int val = storeDataService.GetInt(key);
			powerUpCollectedInMission[powerUp] = val;
			return val;
		}
		
		public void ClearMissionData()
		{
			// Writes 0 to the per-mission key for every InGamePowerUpType value, not only the
			// cached ones, then empties the cache so later reads reload the zeros; the mystery box
			// counter is zeroed through its setter.
			System.Array BoostTypes = System.Enum.GetValues(typeof(InGamePowerUpType));

		    foreach (InGamePowerUpType powerUp in BoostTypes)
		    {
				string key = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();
				
				storeDataService.SetInt(key, 0);
		    }
			
			powerUpCollectedInMission.Clear();
			
			mysteryBoxPurchasedInMission = 0;
		}
		
		public int mysteryBoxPurchasedInMission {
			get 
			{
				if(_mysteryBoxPurchasedInMission == 0)
				{
					_mysteryBoxPurchasedInMission = storeDataService.GetInt(MYSTERY_BOX_PURCHASED_IN_MISSION);
				}
				return _mysteryBoxPurchasedInMission;
			}
			set 
			{
				storeDataService.SetInt(MYSTERY_BOX_PURCHASED_IN_MISSION, value);
				_mysteryBoxPurchasedInMission = value;
			}
		}
		
	}

	/// <summary>
	/// A cached string where empty means not loaded, so an empty stored id is reread on each
	/// access.
	/// </summary>
	public class PushNotificationData 
	{
		const string PUSH_NOTIFICATION_DEVICE_ID = "PushNotificationDeviceId";
		
		string _pushNotificationDeviceId = string.Empty;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public PushNotificationData()
		{
		
		}
		
		public string pushNotificationDeviceId 
		{
			get 
			{
				if(string.IsNullOrEmpty(_pushNotificationDeviceId))
				{
					_pushNotificationDeviceId = storeDataService.GetString(PUSH_NOTIFICATION_DEVICE_ID);
				}
				return _pushNotificationDeviceId;
			}
			set 
			{
				storeDataService.SetString(PUSH_NOTIFICATION_DEVICE_ID, value);
				_pushNotificationDeviceId = value;
			}
		}
	}

	/// <summary>
	/// A per-build rate-app flag stored inverted, plus a cached int under a fixed key.
	/// </summary>
	public class RateAppData
	{
		private const string LAST_DISPLAY_RATE_APP = "LAST_DISPLAY_RATE_APP";
		
		/// <summary>
		/// VERSION_NUMBER is part of the key, so each build number keeps its own flag.
		/// </summary>
		private static readonly string RATE_APP = "RATE_APP_" + BuildVersion.VERSION_NUMBER;
		
		private int _lastDisplayRateApp;
		
		private bool rateAppDirty = true;
		private bool _rateApp = true;
		
		public IStoreDataService storeDataService {  private get; set; }
		
		public RateAppData()
		{
		
		}
		
		public bool rateApp {
			get 
			{
				// Same rule as the other inverted flags: the store is read only while the cache is
				// true and dirty, and a stored 0 reads as true.
				if(_rateApp && rateAppDirty)
				{
					_rateApp = storeDataService.GetInt(RATE_APP) == 0;
					rateAppDirty = false;
				}
				
				return _rateApp;
			}
			set 
			{
				// Inverted encoding: true is written as 0 and false as 1.
				int val = value == true ? 0 : 1;
				storeDataService.SetInt(RATE_APP, val);
				_rateApp = value;
				rateAppDirty = true;
			}
		}
		
		public int lastDisplayRateApp 
		{
			get 
			{
				if(_lastDisplayRateApp == 0)
				{
					_lastDisplayRateApp = storeDataService.GetInt(LAST_DISPLAY_RATE_APP);
				}
				
				return _lastDisplayRateApp;
			}
			set 
			{
				storeDataService.SetInt(LAST_DISPLAY_RATE_APP, value);
				_lastDisplayRateApp = value;
			}
		}
	}
}
