/// <summary>
/// Scene, share, tile-grid and screen event names read through this class.
/// Each constant is the one that a per-feature message class declares under the same name; a
/// name that none declares is its own value.
/// </summary>
public class MessageName
{
    /// <summary>
    /// Each value is fixed at compile time from the constant it names, so editing the string in the
    /// source class renames the event for callers of both classes at once; Messenger matches
    /// listeners by the string alone, not by which class a caller read it from.
    /// </summary>
    public const string ACTOR_TARGETED = ActorMessage.ACTOR_TARGETED;
    public const string ADD_EXIT_SWITCH = TileGridMessage.ADD_EXIT_SWITCH;
    public const string ADD_GAME_OBJECT_TO_TILE_GRID = TileGridMessage.ADD_GAME_OBJECT_TO_TILE_GRID;
    public const string ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH = TileGridMessage.ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH;
    public const string ADD_SCORE = Messages.ADD_SCORE;
    /// <summary>
    /// MessengerEvents takes ADD_TO_RANDOM_POSITION from the same TileGridMessage constant, so a
    /// listener added through one class hears broadcasts sent through the other.
    /// </summary>
    public const string ADD_TO_RANDOM_POSITION = TileGridMessage.ADD_TO_RANDOM_POSITION;
    public const string CALCULATE_SCORE = Messages.CALCULATE_SCORE;
    /// <summary>
    /// Also read through MessengerEvents; all listeners on one name must take the same arguments,
    /// so adding a listener here with other parameters makes Messenger.Add throw.
    /// </summary>
    public const string CHANGE_LANGUAGE = SettingsMessages.CHANGE_LANGUAGE;
    public const string CHANGE_SCREEN = UIMessages.CHANGE_SCREEN;
    public const string DESTROY_TARGET = ActorMessage.DESTROY_TARGET;
    public const string EMAIL_FRIENDS = ShareMessage.EMAIL_FRIENDS;
    public const string END_GAME = Messages.END_GAME;
    public const string FACEBOOK_LIKE_GAME = ShareMessage.FACEBOOK_LIKE_GAME;
    public const string FACEBOOK_LIKE_TELDETIX = ShareMessage.FACEBOOK_LIKE_TELDETIX;
    public const string FACEBOOK_SHARE_GAME = ShareMessage.FACEBOOK_SHARE_GAME;
    public const string FEEDBACK = ShareMessage.FEEDBACK;
    public const string FREE_RUBY_POP_UP = UIMessages.FREE_RUBY_POP_UP;
    /// <summary>
    /// Shared with MessengerEvents from the same UIMessages constant, so broadcasts sent through
    /// either class reach one set of listeners.
    /// </summary>
    public const string GO_TO_GAME_LOADING_SCENE = UIMessages.GO_TO_GAME_LOADING_SCENE;
    public const string GO_TO_GAME_SCENE = UIMessages.GO_TO_GAME_SCENE;
    public const string GO_TO_INTRO_SCENE = UIMessages.GO_TO_INTRO_SCENE;
    public const string GO_TO_MENU_LOADING_SCENE = UIMessages.GO_TO_MENU_LOADING_SCENE;
    public const string GO_TO_MENU_SCENE = UIMessages.GO_TO_MENU_SCENE;
    public const string GO_TO_MENU_SCENE_POWER_UP_WINDOW = UIMessages.GO_TO_MENU_SCENE_POWER_UP_WINDOW;
    public const string GO_TO_TITLE_SCENE = UIMessages.GO_TO_TITLE_SCENE;
    public const string HELP_SUPPORT = ShareMessage.HELP_SUPPORT;
    public const string INVITE_FRIENDS = ShareMessage.INVITE_FRIENDS;
    public const string LEAVE_TITLE_SCENE = UIMessages.LEAVE_TITLE_SCENE;
    /// <summary>
    /// Shared with MessengerEvents; any broadcast on it must carry the argument types its existing
    /// listeners take, or Messenger's lookup throws rather than skipping them.
    /// </summary>
    public const string PLAY_AUDIO = AudioMessage.PLAY_AUDIO;
    public const string PLAY_WITH_FRIENDS_SUCCESS = ShareMessage.PLAY_WITH_FRIENDS_SUCCESS;
    public const string POST_SCORE_TO_TWITTER = ShareMessage.POST_SCORE_TO_TWITTER;
    public const string RATE_APP = ShareMessage.RATE_APP;
    public const string RATE_APP_IMMEDIATELY = ShareMessage.RATE_APP_IMMEDIATELY;
    public const string REDUCE_COMBO_COUNT = Messages.REDUCE_COMBO_COUNT;
    public const string REMOVE_ALL_ITEM_FROM_GRID = TileGridMessage.REMOVE_ALL_ITEM_FROM_GRID;
    public const string REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW = TileGridMessage.REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW;
    public const string REMOVE_GAME_OBJECT_FROM_TILE_GRID = TileGridMessage.REMOVE_GAME_OBJECT_FROM_TILE_GRID;
    public const string SET_CURRENT_SCREEN = Messages.SET_CURRENT_SCREEN;
    public const string SET_GRID_POSITIONS_IN_USE = TileGridMessage.SET_GRID_POSITIONS_IN_USE;
    public const string SHARE_POST_SCORE_TO_FACEBOOK_WALL = ShareMessage.SHARE_POST_SCORE_TO_FACEBOOK_WALL;
    public const string SHARE_TENCENT = ShareMessage.SHARE_TENCENT;
    public const string SUCCESSFUL_COMBO = Messages.SUCCESSFUL_COMBO;
    public const string TOUCH_ENDED = Messages.TOUCH_ENDED;
    public const string TWITTER_FOLLOW = ShareMessage.TWITTER_FOLLOW;
    public const string TWITTER_TWEET = ShareMessage.TWITTER_TWEET;
    /// <summary>
    /// With no listener registered, broadcasting this or any name here does nothing, because
    /// Messenger's lookup returns null for a name absent from its table, as it is after Cleanup.
    /// </summary>
    public const string VISIT_WEBSITE = ShareMessage.VISIT_WEBSITE;
}
