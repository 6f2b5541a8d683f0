/// <summary>
/// Collects string message names shared across the game, grouped by comment by the manager
/// involved. They cover the back button and pop-up closing, general game state, coins, projectiles,
/// player movement and animation, combos, score, game over and currency. Every literal here spells
/// out its own constant name. Later constants re-expose names from the per-feature message classes,
/// and nested Commands classes regroup a few of them per feature. In both cases the alias is a
/// const that resolves to the referenced string at compile time, so an alias and its source are the
/// same message.
/// </summary>
public class Messages {
    public const string BACK_BUTTON = "BACK_BUTTON"; //no payload
    public const string BACK_BUTTON_ALERT = "BACK_BUTTON_ALERT"; //no payload
    /// <summary>
    /// Messages.PopUpQueueCommands.CLOSE_POP_UP aliases this value, so both names produce the same
    /// string.
    /// </summary>
    public const string CLOSE_POP_UP = "CLOSE_POP_UP"; //no payload

    //General
    public const string BUILD_OBJECT_POOL = "BUILD_OBJECT_POOL";
    /// <summary>
    /// PAUSE_GAME, RESUME_GAME and APPLICATION_PAUSE_RESUME are three separate strings, and
    /// APPLICATION_PAUSE further down is a fourth.
    /// </summary>
    public const string PAUSE_GAME = "PAUSE_GAME";
    /// <summary>
    /// Aliased by Messages.InGamePopUpCommands.START_COUNTDOWN, while START_GAME_COUNTDOWN below is
    /// a different string.
    /// </summary>
    public const string START_COUNTDOWN = "START_COUNTDOWN";
    /// <summary>
    /// Aliased by Messages.GameStateCommands.RESUME_GAME, so both names give the same string.
    /// </summary>
    public const string RESUME_GAME = "RESUME_GAME";
    public const string APPLICATION_PAUSE_RESUME = "APPLICATION_PAUSE_RESUME";
    public const string SCENE_CHANGE = "SCENE_CHANGE";
    public const string SET_CURRENT_SCREEN = "SET_CURRENT_SCREEN";
    public const string OBJECT_DESTROYED = "OBJECT_DESTROYED";
    public const string OBJECT_TOUCHED = "OBJECT_TOUCHED";
    public const string TOUCH_ENDED = "TOUCH_ENDED";
    public const string PLAYER_PROJECTILE_HIT = "PLAYER_PROJECTILE_HIT";

    //Messages to coin prefab
    public const string COIN_TO_CREATE = "COIN_TO_CREATE";

    //Messages to coin manager
    public const string COIN_ADDED = "COIN_ADDED";

	//Messages to treasure Chest Splat
	public const string CHEST_SPLAT = "CHEST_SPLAT";

	//Messages to Death Manager
	public const string DESTROY_ALL_ENEMY_PROJECTILES = "DESTROY_ALL_ENEMY_PROJECTILES";
	/// <summary>
	/// This is a separate string from DESTROY_ALL_ENEMY_PROJECTILES above.
	/// </summary>
	public const string DESTROY_NEARBY_PROJECTILES = "DESTROY_NEARBY_PROJECTILES";

    //Messages to player manager
    public const string CREATE_PLAYER = "CREATE_PLAYER";
    public const string PLAYER_CREATED = "PLAYER_CREATED";
	/// <summary>
	/// UPDATE_PLAYER_CUTLASS and UPDATE_PLAYER_PROJECTILE differ in text from
	/// PlayerCharacterMessage.UPDATE_CUTLASS and UPDATE_PROJECTILE, so the two sets of names are
	/// not interchangeable.
	/// </summary>
	public const string UPDATE_PLAYER_CUTLASS = "UPDATE_PLAYER_CUTLASS";
    public const string UPDATE_PLAYER_PROJECTILE = "UPDATE_PLAYER_PROJECTILE";
    public const string MOVE_PLAYER = "MOVE_PLAYER";
    public const string MOVE_PLAYER_TO_CENTER = "MOVE_PLAYER_TO_CENTER";
    public const string MOVE_PLAYER_TO_NEXT_AREA_CENTER = "MOVE_PLAYER_TO_NEXT_AREA_CENTER";
    public const string PLAYER_LOOK_AT = "PLAYER_LOOK_AT";
    public const string PLAYER_LOOK_AT_CENTER = "PLAYER_LOOK_AT_CENTER";
    public const string PLAYER_LOOK_AT_PROJECTILE = "PLAYER_LOOK_AT_PROJECTILE";
    public const string PLAY_CHARACTER_ANIMATION = "PLAY_CHARACTER_ANIMATION";
    public const string PLAYER_ANIMATION = "PLAYER_ANIMATION";
    public const string PLAYER_FINISH_MOVEMENT = "PLAYER_FINISH_MOVEMENT";
    public const string START_GAME_COUNTDOWN = "START_GAME_COUNTDOWN";
    public const string COMBO_COUNT = "COMBO_COUNT";
    /// <summary>
    /// Messages.ComboCommands.SUCCESSFUL_COMBO aliases this value.
    /// </summary>
    public const string SUCCESSFUL_COMBO = "SUCCESSFUL_COMBO";
    public const string REDUCE_COMBO_COUNT = "REDUCE_COMBO_COUNT";
    public const string INCREASE_DIFFICULTY = "INCREASE_DIFFICULTY";
    public const string APPLICATION_QUIT = "APPLICATION_QUIT";
    /// <summary>
    /// APPLICATION_QUIT and APPLICATION_PAUSE sit in the player manager group, but they are
    /// distinct strings from APPLICATION_PAUSE_RESUME in the general group.
    /// </summary>
    public const string APPLICATION_PAUSE = "APPLICATION_PAUSE";

    //Messages to score manager
    public const string ADD_SCORE = "ADD_SCORE";
    /// <summary>
    /// The ADD_SCORE above is aliased by Messages.ScoreCommands.ADD_SCORE, so both names yield one
    /// string.
    /// </summary>
    public const string CALCULATE_SCORE = "CALCULATE_SCORE";
    public const string SCORE_UPDATE = "SCORE_UPDATE";
	public const string BEST_SCORE_UPDATE = "BEST_SCORE_UPDATE";

    //Messages to game manager
    public const string GAME_OVER_HIT = "GAME_OVER_HIT";
    public const string CONTINUE_GAME = "CONTINUE_GAME";
    public const string END_GAME = "END_GAME";
    public const string CHECK_LEVEL_UP_REWARD = "CHECK_LEVEL_UP_REWARD";

    //Messages from MultiplierManager
    public const string COINS_UPDATE = "COINS_UPDATE";
    /// <summary>
    /// CREATE_COIN differs from COIN_TO_CREATE, and COIN_ADDED, COIN_DESTROYED and COIN_COLLECTED
    /// are further distinct strings.
    /// </summary>
    public const string CREATE_COIN = "CREATE_COIN";
    public const string INCREASE_COIN_AMOUNT = "INCREASE_COIN_AMOUNT";
    public const string PREMIUM_CURRENCY_UPDATE = "PREMIUM_CURRENCY_UPDATE";
    /// <summary>
    /// DOUBLE_COINS_UPDATE is not the same string as UIMessages.DOUBLE_COINS_SCREEN.
    /// </summary>
    public const string DOUBLE_COINS_UPDATE = "DOUBLE_COINS_UPDATE";

    //Messages to Enemy Projectile
    public const string ADD_ENEMY_PROJECTILE = "ADD_ENEMY_PROJECTILE";
    public const string ENEMY_PROJECTILE_HIT_PLAYER = "ENEMY_PROJECTILE_HIT_PLAYER";
    public const string ENEMY_PROJECTILE_DESTROYED = "ENEMY_PROJECTILE_DESTROYED";
    public const string COIN_DESTROYED = "COIN_DESTROYED";
    public const string COIN_COLLECTED = "COIN_COLLECTED";

    //Data for player manager
    public const string SCENE_TYPE = "SCENE_TYPE";

    //Names that the per-feature message classes declare, read through Messages
    public const string ADD_ENVIRONMENT_POWER_UP_BOMB = "ADD_ENVIRONMENT_POWER_UP_BOMB";
    /// <summary>
    /// From here to WEEKLY_CHALLENGE_TOKEN_COLLECTED, each constant either repeats another class's
    /// constant or is a literal. A repeat is resolved at compile time to that constant's exact
    /// string, so the two names are interchangeable in comparisons. The referenced classes must not
    /// refer back to these constants in a cycle, or the consts will not compile.
    /// </summary>
    public const string COIN_AREA = AreaMessage.COIN_AREA;
    public const string CUTLASS_BODY = PlayerCharacterMessage.CUTLASS_BODY;
    public const string CUTLASS_HAND = PlayerCharacterMessage.CUTLASS_HAND;
    public const string DAILY_CHALLENGE_COLLECTED = DailyChallengeMessage.DAILY_CHALLENGE_COLLECTED;
    public const string DRAW_NEW_AREA = AreaMessage.DRAW_NEW_AREA;
    public const string END_AREA_MOVEMENT = AreaMessage.END_AREA_MOVEMENT;
    public const string FINISH_COIN_AREA = AreaMessage.FINISH_COIN_AREA;
    public const string GENERATE_NEW_AREA = AreaMessage.GENERATE_NEW_AREA;
    public const string MULTIPLIER_UPDATE = UIMessages.MULTIPLIER_UPDATE;
    public const string PLAY_AUDIO = AudioMessage.PLAY_AUDIO;
    public const string PLAY_COIN_RUSH_MUSIC = AudioMessage.PLAY_COIN_RUSH_MUSIC;
    public const string PLAY_LOOPING_EFFECT_ON_PLAYER = EffectsMessage.PLAY_LOOPING_EFFECT_ON_PLAYER;
    public const string POWER_UP_ACTIVATE = PowerUpMessage.POWER_UP_ACTIVATE;
    public const string POWER_UP_CLEAR_CURRENT_AREA = PowerUpMessage.POWER_UP_CLEAR_CURRENT_AREA;
    public const string POWER_UP_COIN_AREA = PowerUpMessage.POWER_UP_COIN_AREA;
    public const string POWER_UP_COIN_MAGNET = PowerUpMessage.POWER_UP_COIN_MAGNET;
    public const string POWER_UP_COLLECTED = PowerUpMessage.POWER_UP_COLLECTED;
    /// <summary>
    /// This is a literal rather than an alias, yet its text equals PowerUpMessage.POWER_UP_CUTLASS,
    /// so the two compare equal.
    /// </summary>
    public const string POWER_UP_CUTLAS = "POWER_UP_CUTLAS";
    public const string POWER_UP_CUTLASS_FINISH = PowerUpMessage.POWER_UP_CUTLASS_FINISH;
    public const string POWER_UP_DEACTIVATE = PowerUpMessage.POWER_UP_DEACTIVATE;
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD = PowerUpMessage.POWER_UP_DESTROY_BOMB_AND_SHIELD;
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH = PowerUpMessage.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH;
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_START = PowerUpMessage.POWER_UP_DESTROY_BOMB_AND_SHIELD_START;
    public const string POWER_UP_ENDING_SOON = PowerUpMessage.POWER_UP_ENDING_SOON;
    public const string POWER_UP_ENEMIES_DIE_ON_ONE_HIT = PowerUpMessage.POWER_UP_ENEMIES_DIE_ON_ONE_HIT;
    public const string POWER_UP_MULTIPLIER = PowerUpMessage.POWER_UP_MULTIPLIER;
    /// <summary>
    /// PowerUpMessage.POWER_UP_MYSTERY_BOX is thus reachable under three names, with
    /// Messages.SingleUsePowerUpCommands.POWER_UP_MYSTERY_BOX as the third.
    /// </summary>
    public const string POWER_UP_MYSTERY_BOX = PowerUpMessage.POWER_UP_MYSTERY_BOX;
    public const string POWER_UP_PLAYER_PROJECTILE_BOMB = PowerUpMessage.POWER_UP_PLAYER_PROJECTILE_BOMB;
    public const string POWER_UP_RUBY = PowerUpMessage.POWER_UP_RUBY;
    public const string POWER_UP_SINGLE_USE_AREA_SKIP = PowerUpMessage.POWER_UP_SINGLE_USE_AREA_SKIP;
    public const string POWER_UP_SINGLE_USE_CUTLASS = PowerUpMessage.POWER_UP_SINGLE_USE_CUTLASS;
    public const string POWER_UP_SINGLE_USE_INCREASE = PowerUpMessage.POWER_UP_SINGLE_USE_INCREASE;
    public const string POWER_UP_SINGLE_USE_SCORE_BONUS = PowerUpMessage.POWER_UP_SINGLE_USE_SCORE_BONUS;
    public const string POWER_UP_SINGLE_USE_SLOW_DOWN = PowerUpMessage.POWER_UP_SINGLE_USE_SLOW_DOWN;
    public const string POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP = PowerUpMessage.POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP;
    public const string POWER_UP_UPGRADE = PowerUpMessage.POWER_UP_UPGRADE;
    public const string POWER_UP_UPGRADE_UPDATED = PowerUpMessage.POWER_UP_UPGRADE_UPDATED;
    public const string STOP_COIN_RUSH_MUSIC = AudioMessage.STOP_COIN_RUSH_MUSIC;
    public const string STOP_LOOPING_EFFECT = EffectsMessage.STOP_LOOPING_EFFECT;
    /// <summary>
    /// This is a literal whose text equals WeeklyChallengeMessage.TOKEN_COLLECTED, so either name
    /// produces the same message string.
    /// </summary>
    public const string WEEKLY_CHALLENGE_TOKEN_COLLECTED = "WEEKLY_CHALLENGE_TOKEN_COLLECTED";

    /// <summary>
    /// Each nested Commands class gathers one or two names for a single feature. All of them alias
    /// a constant declared elsewhere, except PopUpQueueCommands.REMOVE_POP_UP, which is a literal.
    /// </summary>
    public class ComboCommands
    {
        public const string SUCCESSFUL_COMBO = Messages.SUCCESSFUL_COMBO;
    }

    public class EffectCommands
    {
        /// <summary>
        /// Within Messages, EffectsMessage.PLAY_EFFECT is re-exposed only here; the outer class
        /// carries just the looping-effect start and stop.
        /// </summary>
        public const string PLAY_EFFECT = EffectsMessage.PLAY_EFFECT;
    }

    public class GameOverCommands
    {
        public const string DOUBLE_COINS_SCREEN = UIMessages.DOUBLE_COINS_SCREEN;
        public const string GAME_OVER_POP_UP = UIMessages.GAME_OVER_POP_UP;
    }

    public class GameStateCommands
    {
        public const string RESUME_GAME = Messages.RESUME_GAME;
    }

    public class InGamePopUpCommands
    {
        public const string START_COUNTDOWN = Messages.START_COUNTDOWN;
    }

    public class PlayerCommands
    {
        public const string PLAYER_CHARACTER_PROMOTION_POP_UP = UIMessages.PLAYER_CHARACTER_PROMOTION_POP_UP;
        public const string PLAYER_CUTLASS_PROMOTION_POP_UP = UIMessages.PLAYER_CUTLASS_PROMOTION_POP_UP;
    }

    public class PopUpQueueCommands
    {
        public const string CLOSE_POP_UP = Messages.CLOSE_POP_UP;
        /// <summary>
        /// Its text equals UIMessages.REMOVE_ALL_POP_UPS, so both constants name the same message.
        /// </summary>
        public const string REMOVE_POP_UP = "REMOVE_POP_UP";
    }

    public class ScoreCommands
    {
        public const string ADD_SCORE = Messages.ADD_SCORE;
    }

    public class SingleUsePowerUpCommands
    {
        public const string POWER_UP_MYSTERY_BOX = PowerUpMessage.POWER_UP_MYSTERY_BOX;
    }

    public class StartMenuCommands
    {
        public const string MENU_POP_UP = UIMessages.MENU_POP_UP;
    }
}
