/// <summary>
/// Power-up, effect, exit and backend event names read through this class.
/// Each constant is the one that a per-feature message class declares under the same name; a
/// name that none declares is its own value.
/// </summary>
public class MessengerEvents
{
    /// <summary>
    /// As in MessageName, each value is fixed at compile time from its source constant; this class
    /// and MessageName overlap on ADD_TO_RANDOM_POSITION, CHANGE_LANGUAGE, GO_TO_GAME_LOADING_SCENE
    /// and PLAY_AUDIO, each taken from the same source in both, so the two cannot hold different
    /// strings for them.
    /// </summary>
    public const string ADD_ENEMY_PROJECTILE = Messages.ADD_ENEMY_PROJECTILE;
    public const string ADD_TO_RANDOM_POSITION = TileGridMessage.ADD_TO_RANDOM_POSITION;
    public const string BACKEND_GENERATE_USER_ACCOUNT = BackendMessage.BACKEND_GENERATE_USER_ACCOUNT;
    public const string BACKEND_SEND_WEEKLY_SCORE_BOARD_SCORE = BackendMessage.BACKEND_SEND_WEEKLY_SCORE_BOARD_SCORE;
    public const string BACKEND_UPDATE_USER_ACCOUNT = BackendMessage.BACKEND_UPDATE_USER_ACCOUNT;
    public const string BUY_POWER_UP_SCREEN = UIMessages.BUY_POWER_UP_SCREEN;
    public const string CHANGE_LANGUAGE = SettingsMessages.CHANGE_LANGUAGE;
    public const string CHECK_IF_AREA_COMPLETE = AreaMessage.CHECK_IF_AREA_COMPLETE;
    public const string CLEAN_UP_AREA = AreaMessage.CLEAN_UP_AREA;
    public const string CONTINUE_GAME = Messages.CONTINUE_GAME;
    public const string DESTROY_ALL_ENEMY_PROJECTILES = Messages.DESTROY_ALL_ENEMY_PROJECTILES;
    public const string DESTROY_NEARBY_PROJECTILES = Messages.DESTROY_NEARBY_PROJECTILES;
    public const string DISPLAY_POPUP_TEXT = TutorialMessages.DISPLAY_POPUP_TEXT;
    public const string END_AREA_MOVEMENT = AreaMessage.END_AREA_MOVEMENT;
    public const string ENEMY_PROJECTILE_HIT_PLAYER = Messages.ENEMY_PROJECTILE_HIT_PLAYER;
    public const string EXIT_END = ExitMessage.EXIT_END;
    public const string EXIT_PHASE = ExitMessage.EXIT_PHASE;
    public const string EXIT_RESET = ExitMessage.EXIT_RESET;
    public const string EXIT_TRIGGER = ExitMessage.EXIT_TRIGGER;
    public const string GAME_OVER_HIT = Messages.GAME_OVER_HIT;
    public const string GAME_OVER_SCREEN = UIMessages.GAME_OVER_SCREEN;
    public const string GO_TO_GAME_LOADING_SCENE = UIMessages.GO_TO_GAME_LOADING_SCENE;
    public const string OBJECT_TOUCHED = Messages.OBJECT_TOUCHED;
    public const string PAUSE_GAME = Messages.PAUSE_GAME;
    public const string PLAYER_ANIMATION = Messages.PLAYER_ANIMATION;
    public const string PLAYER_LOOK_AT_PROJECTILE = Messages.PLAYER_LOOK_AT_PROJECTILE;
    /// <summary>
    /// Kraken phases two and three broadcast a name written as PLAY_AUDIO with one AudioType
    /// argument; if this constant has that value, every listener on it must take exactly one
    /// AudioType, since Messenger throws on a mismatched delegate type.
    /// </summary>
    public const string PLAY_AUDIO = AudioMessage.PLAY_AUDIO;
    public const string PLAY_EFFECT = EffectsMessage.PLAY_EFFECT;
    public const string PLAY_EFFECT_DETAILS = EffectsMessage.PLAY_EFFECT_DETAILS;
    public const string PLAY_EFFECT_ROTATION = EffectsMessage.PLAY_EFFECT_ROTATION;
    public const string PLAY_LOOPING_EFFECT = EffectsMessage.PLAY_LOOPING_EFFECT;
    public const string PLAY_LOOPING_EFFECT_ON_PLAYER = EffectsMessage.PLAY_LOOPING_EFFECT_ON_PLAYER;
    /// <summary>
    /// Each POWER_UP_ name in this class comes from PowerUpMessage except POWER_UP_TIME_UPDATE,
    /// which is a literal here.
    /// </summary>
    public const string POWER_UP_ACTIVATE = PowerUpMessage.POWER_UP_ACTIVATE;
    public const string POWER_UP_CLEAR_CURRENT_AREA = PowerUpMessage.POWER_UP_CLEAR_CURRENT_AREA;
    public const string POWER_UP_CUTLASS_FINISH = PowerUpMessage.POWER_UP_CUTLASS_FINISH;
    public const string POWER_UP_DEACTIVATE = PowerUpMessage.POWER_UP_DEACTIVATE;
    public const string POWER_UP_ENDING_SOON = PowerUpMessage.POWER_UP_ENDING_SOON;
    public const string POWER_UP_ICON = PowerUpMessage.POWER_UP_ICON;
    public const string POWER_UP_LENGTH = PowerUpMessage.POWER_UP_LENGTH;
    public const string POWER_UP_SINGLE_USE_AREA_SKIP = PowerUpMessage.POWER_UP_SINGLE_USE_AREA_SKIP;
    public const string POWER_UP_SINGLE_USE_CUTLASS = PowerUpMessage.POWER_UP_SINGLE_USE_CUTLASS;
    public const string POWER_UP_SINGLE_USE_SCORE_BONUS = PowerUpMessage.POWER_UP_SINGLE_USE_SCORE_BONUS;
    public const string POWER_UP_SINGLE_USE_SLOW_DOWN = PowerUpMessage.POWER_UP_SINGLE_USE_SLOW_DOWN;
    public const string POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP = PowerUpMessage.POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP;
    public const string POWER_UP_SINGLE_USE_UPDATED = PowerUpMessage.POWER_UP_SINGLE_USE_UPDATED;
    /// <summary>
    /// Declared as a literal equal to its own name, so a caller broadcasting the bare string
    /// reaches the same listeners; unlike its neighbours it does not follow edits to
    /// PowerUpMessage.
    /// </summary>
    public const string POWER_UP_TIME_UPDATE = "POWER_UP_TIME_UPDATE";
    public const string POWER_UP_UPGRADE_UPDATED = PowerUpMessage.POWER_UP_UPGRADE_UPDATED;
    public const string REMOVE_ALL_ACTORS = ActorMessage.REMOVE_ALL_ACTORS;
    public const string SET_USER_ACCOUNT_DATA = UserAccountMessages.SET_USER_ACCOUNT_DATA;
    public const string SORT_WEEKLY_SCORE_BOARD = WeeklyScoreBoardMessage.SORT_WEEKLY_SCORE_BOARD;
    public const string STOP_LOOPING_EFFECT = EffectsMessage.STOP_LOOPING_EFFECT;
    public const string STORE_USER_ACCOUNT_DATA = UserAccountMessages.STORE_USER_ACCOUNT_DATA;
    public const string STORE_USER_RANK = WeeklyScoreBoardMessage.STORE_USER_RANK;
    public const string TUTORIAL_COMPLETED = TutorialMessages.TUTORIAL_COMPLETED;
    public const string UPGRADE_POWER_UP_IN_GAME = UIMessages.UPGRADE_POWER_UP_IN_GAME;
    /// <summary>
    /// Taken from AnalyticsTypes rather than a message class, so the bus event and that analytics
    /// name share one string and changing it there changes this event too.
    /// </summary>
    public const string WEEKLY_CHALLENGE_COMPLETE = AnalyticsTypes.WEEKLY_CHALLENGE_COMPLETE;
    /// <summary>
    /// This and the next two are literals equal to their names; Messenger's Dictionary compares
    /// keys exactly, by ordinal and case, so only that exact spelling, including CHALLEGE two lines
    /// below, reaches their listeners.
    /// </summary>
    public const string WEEKLY_CHALLENGE_REMAINING_TIME_RETURNED = "WEEKLY_CHALLENGE_REMAINING_TIME_RETURNED";
    public const string WEEKLY_CHALLENGE_TOKEN_COLLECTED = "WEEKLY_CHALLENGE_TOKEN_COLLECTED";
    public const string WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP = "WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP";
    /// <summary>
    /// Like every name on the bus, its listeners are dropped by Messenger.Cleanup and must be added
    /// again afterwards; broadcasting it with none registered does nothing, since the lookup
    /// returns null for an absent name.
    /// </summary>
    public const string WEEKLY_SCORE_BOARD_DATA = WeeklyScoreBoardMessage.WEEKLY_SCORE_BOARD_DATA;
}
