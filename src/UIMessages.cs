/// <summary>
/// Names the string messages for screens, pop-ups and scene changes. They are grouped by comment:
/// those from the screen manager, the UI manager, the payment, pop-up and game managers, and those
/// sent to the screen manager. Most values spell out their constant names. Messages and its nested
/// command classes re-expose several of them with identical strings: MULTIPLIER_UPDATE,
/// DOUBLE_COINS_SCREEN, GAME_OVER_POP_UP, MENU_POP_UP and the two promotion pop-ups.
/// </summary>
public class UIMessages
{
    //Messages from Screen Manager
    public const string SCREENS_SET = "SCREENS_SET";
    /// <summary>
    /// GAMESCREEN_PAUSE and PAUSESCREEN_RESUME are separate strings from Messages.PAUSE_GAME and
    /// Messages.RESUME_GAME, so handling one pair does not handle the other.
    /// </summary>
    public const string GAMESCREEN_PAUSE = "GAMESCREEN_PAUSE";
    public const string PAUSESCREEN_RESUME = "PAUSESCREEN_RESUME";
    public const string SETTINGS = "SETTINGS";
    public const string SETTINGS_LANGUAGE = "SETTINGS_LANGUAGE";
    /// <summary>
    /// GAME_OVER_SCREEN and GAME_OVER_POP_UP further down are different strings and so different
    /// messages.
    /// </summary>
    public const string GAME_OVER_SCREEN = "GAME_OVER_SCREEN";

    //Messages from UI Manager
    public const string PURCHASE_POP_UP = "PURCHASE_POP_UP";
    public const string FREE_RUBY_POP_UP = "FREE_RUBY_POP_UP";
    public const string DAILY_REWARD = "DAILY_REWARD";
    public const string TITLE_SCREEN = "TITLE_SCREEN";
    public const string MENU_SCREEN = "MENU_SCREEN";
    public const string MENU_SCREEN_ADVERT = "MENU_SCREEN_ADVERT";
    public const string MYSTERY_BOX_SCREEN = "MYSTERY_BOX_SCREEN";
    public const string MYSTERY_BOX_PRIZES_SCREEN = "MYSTERY_BOX_PRIZES_SCREEN";
    public const string ULTIMATE_MYSTERY_BOX_SCREEN = "ULTIMATE_MYSTERY_BOX_SCREEN";
    public const string ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN = "ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN";
	public const string GET_COINS_SCREEN = "GET_COINS_SCREEN";
	public const string GET_FREE_COINS_SCREEN = "GET_FREE_COINS_SCREEN";
    public const string UPGRADES_SCREEN = "UPGRADES_SCREEN";
    public const string GOALS_SCREEN = "GOALS_SCREEN";
    public const string CHARACTER_SELECT_SCREEN = "CHARACTER_SELECT_SCREEN";
	public const string CUTLASS_SELECT_SCREEN = "CUTLASS_SELECT_SCREEN";
	public const string PROJECTILE_SELECT_SCREEN = "PROJECTILE_SELECT_SCREEN";
	public const string GUN_SELECT_SCREEN = "GUN_SELECT_SCREEN";
	public const string QUIT_SCREEN = "QUIT_SCREEN";
    public const string SPLAT_SCREEN_ORANGE = "SPLAT_SCREEN_ORANGE";
    public const string SPLAT_SCREEN_GREEN = "SPLAT_SCREEN_GREEN";
    public const string LEADER_BOARD_SCREEN = "LEADER_BOARD_SCREEN";
    public const string ABOUT_US_SCREEN = "ABOUT_US_SCREEN";
    public const string PLAY_WITH_YOUR_FRIENDS = "PLAY_WITH_YOUR_FRIENDS";
    /// <summary>
    /// Messages.GameOverCommands.DOUBLE_COINS_SCREEN aliases this value, while
    /// Messages.DOUBLE_COINS_UPDATE is a separate string.
    /// </summary>
    public const string DOUBLE_COINS_SCREEN = "DOUBLE_COINS_SCREEN";
    public const string NOT_ENOUGH_RUBIES_SCREEN = "NOT_ENOUGH_RUBIES_SCREEN";
    public const string POWER_UP_PROMPT_SCREEN = "POWER_UP_PROMPT_SCREEN";
    public const string BUY_POWER_UP_SCREEN = "BUY_POWER_UP_SCREEN";
    public const string DAILY_CHALLENGE_SCREEN = "DAILY_CHALLENGE_SCREEN";
    public const string TREASURE_SCREEN = "TREASURE_SCREEN";
    public const string POWERUP_SCREEN = "POWERUP_SCREEN";
    public const string WEEKLY_CHALLENGE_SCREEN = "WEEKLY_CHALLENGE_SCREEN";
    public const string BUY_MYSTERY_BOX_SCREEN = "BUY_MYSTERY_BOX_SCREEN";
    public const string WEEKLY_SCORE_BOARD_SCREEN = "WEEKLY_SCORE_BOARD_SCREEN";
    public const string WEEKLY_SCORE_BOARD_PRIZES_SCREEN = "WEEKLY_SCORE_BOARD_PRIZES_SCREEN";
    public const string BUY_CUTLASS_GAME_SCREEN = "BUY_CUTLASS_GAME_SCREEN";
    public const string UPGRADE_POWER_UP_IN_GAME = "UPGRADE_POWER_UP_IN_GAME";
    public const string NOT_ENOUGH_COINS_SCREEN = "NOT_ENOUGH_COINS_SCREEN";
	public const string GROUND_TEMPLATE_SELECT_SCREEN = "GROUND_TEMPLATE_SELECT_SCREEN";
	public const string TRIAL_UP_SELL = "TRIAL_UP_SELL";
	public const string HIDE_POWER_UP_IN_GAME = "HIDE_POWER_UP_IN_GAME";
	/// <summary>
	/// This and the cutlass promotion below are re-exposed through Messages.PlayerCommands with the
	/// same strings.
	/// </summary>
	public const string PLAYER_CHARACTER_PROMOTION_POP_UP = "PLAYER_CHARACTER_PROMOTION_POP_UP";
	public const string PLAYER_CUTLASS_PROMOTION_POP_UP = "PLAYER_CUTLASS_PROMOTION_POP_UP";
	/// <summary>
	/// Closing each mystery box screen has its own string, separate from the messages that name the
	/// screens.
	/// </summary>
	public const string CLOSE_MYSTERY_BOX_SCREEN = "CLOSE_MYSTERY_BOX_SCREEN";
	public const string CLOSE_ULTIMATE_MYSTERY_BOX_SCREEN = "CLOSE_ULTIMATE_MYSTERY_BOX_SCREEN";

    //Messages to Screen Manager
    public const string GO_TO_GAME_SCENE = "GO_TO_GAME_SCENE";
    public const string GO_TO_GAME_LOADING_SCENE = "GO_TO_GAME_LOADING_SCENE";
    public const string GO_TO_MENU_SCENE = "GO_TO_MENU_SCENE";
    public const string GO_TO_MENU_LOADING_SCENE = "GO_TO_MENU_LOADING_SCENE";
    public const string GO_TO_MENU_SCENE_POWER_UP_WINDOW = "GO_TO_MENU_SCENE_POWER_UP_WINDOW";
    public const string GO_TO_TITLE_SCENE = "GO_TO_TITLE_SCENE";
    public const string GO_TO_INTRO_SCENE = "GO_TO_INTRO_SCENE";
    public const string LEAVE_TITLE_SCENE = "LEAVE_TITLE_SCENE";

    //Messages from MultiplierManager
    public const string MULTIPLIER_UPDATE = "MULTIPLIER_UPDATE";

    //Messages from payment manager
    public const string DISPLAY_PURCHASE_SCREEN = "DISPLAY_PURCHASE_SCREEN";
    public const string HIDE_PURCHASE_SCREEN = "HIDE_PURCHASE_SCREEN";

    //Messages from pop up manager
    public const string CHANGE_SCREEN = "CHANGE_SCREEN";
    public const string POP_UP_ADDED_TO_QUEUE = "POP_UP_ADDED_TO_QUEUE";
    public const string DISPLAY_POP_UP = "DISPLAY_POP_UP";
    /// <summary>
    /// Its string is REMOVE_POP_UP, the same text as Messages.PopUpQueueCommands.REMOVE_POP_UP, so
    /// the two constants name one message.
    /// </summary>
    public const string REMOVE_ALL_POP_UPS = "REMOVE_POP_UP";

    //Messages from Game Manager
    public const string GAME_OVER_POP_UP = "GAME_OVER_POP_UP";
    /// <summary>
    /// Messages.StartMenuCommands.MENU_POP_UP aliases this value, and Messages.GameOverCommands
    /// aliases GAME_OVER_POP_UP above.
    /// </summary>
    public const string MENU_POP_UP = "MENU_POP_UP";
    public const string ENCYCLOPEDIA_SCREEN = "ENCYCLOPEDIA_SCREEN";

    //level up
    public const string LEVEL_UP_SCREEN = "LEVEL_UP_SCREEN";

    public const string SHOW_ACHIEVEMENT_ICON = "SHOW_ACHIEVEMENT_ICON";
    public const string SHOW_GOOGLE_PLUS_ICON = "SHOW_GOOGLE_PLUS_ICON ";

    //Rate App
    public const string RATE_APP_SHOW = "RATE_APP_SHOW";

	//Starter Pack
	public const string HIDE_STARTER_PACK = "HIDE_STARTER_PACK";

	//Tencent
	public const string TENCENT_LOGIN_FAIL = "TENCENT_LOGIN_FAIL";
}
