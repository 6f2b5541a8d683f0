/// <summary>
/// Power-up, effect, sale and rating event names read through this class.
/// Each constant is the one that a per-feature message class declares under the same name; a
/// name that none declares is its own value.
/// </summary>
public class Events
{
    /// <summary>
    /// Gathers event name strings under one class, each a const. Most copy a constant from a
    /// message class named for a feature or from the shared Messages class, and their values are
    /// fixed when this class is compiled. Two entries hold their own literal text instead.
    /// </summary>
    public const string AREA_SKIP_REMOVE_ALL_ACTORS = ActorMessage.AREA_SKIP_REMOVE_ALL_ACTORS;
    public const string DELETE_OWNED_SALE_EVENTS_DATA = SaleEventMessage.DELETE_OWNED_SALE_EVENTS_DATA;
    /// <summary>
    /// Several names come from the shared Messages class rather than a per-feature one: this one
    /// and the player animation, look-at and touch names below.
    /// </summary>
    public const string DESTROY_ALL_ENEMY_PROJECTILES = Messages.DESTROY_ALL_ENEMY_PROJECTILES;
    public const string END_AREA_MOVEMENT = AreaMessage.END_AREA_MOVEMENT;
    public const string GAME_OVER_SCREEN = UIMessages.GAME_OVER_SCREEN;
    public const string HIDE_PISTOL = PlayerCharacterMessage.HIDE_PISTOL;
    /// <summary>
    /// A literal, not a copy, so renaming its text here renames the event. Names are compared by
    /// exact text.
    /// </summary>
    public const string NEVR_RATE_APP = "NEVR_RATE_APP";
    public const string PLAYER_ANIMATION = Messages.PLAYER_ANIMATION;
    public const string PLAYER_LOOK_AT = Messages.PLAYER_LOOK_AT;
    public const string PLAYER_LOOK_AT_CENTER = Messages.PLAYER_LOOK_AT_CENTER;
    public const string PLAY_AUDIO = AudioMessage.PLAY_AUDIO;
    public const string PLAY_EFFECT_ROTATION = EffectsMessage.PLAY_EFFECT_ROTATION;
    public const string PLAY_LOOPING_EFFECT_ON_PLAYER = EffectsMessage.PLAY_LOOPING_EFFECT_ON_PLAYER;
    /// <summary>
    /// Also a literal. Keep its spelling as it stands, since string event names match only
    /// character for character.
    /// </summary>
    public const string POWER_UP_CUTLAS = "POWER_UP_CUTLAS";
    public const string POWER_UP_DEACTIVATE = PowerUpMessage.POWER_UP_DEACTIVATE;
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH = PowerUpMessage.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH;
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_START = PowerUpMessage.POWER_UP_DESTROY_BOMB_AND_SHIELD_START;
    public const string RATE_APP_SHOW = UIMessages.RATE_APP_SHOW;
    public const string SALE_EVENTS_DATA_LOADED = SaleEventMessage.SALE_EVENTS_DATA_LOADED;
    public const string SALE_EVENTS_DATA_SORTED = SaleEventMessage.SALE_EVENTS_DATA_SORTED;
    public const string SHOW_PISTOL = PlayerCharacterMessage.SHOW_PISTOL;
    public const string STOP_LOOPING_EFFECT = EffectsMessage.STOP_LOOPING_EFFECT;
    public const string TOUCH_ENDED = Messages.TOUCH_ENDED;
}
