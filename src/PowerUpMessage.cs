/// <summary>
/// Names the string messages for power-ups: adding and collecting them, the power-up kinds,
/// activation with its icon, length and elapsed time, and deactivation and ending warnings. It also
/// covers upgrades, single-use items, and start or finish signals. Most of these are re-exposed by
/// Messages under the same names, as consts holding identical strings.
/// </summary>
public class PowerUpMessage
{
    public const string ADD_POWER_UP = "ADD_POWER_UP";             //int PowerUpKey

    //Power Up messages
    public const string POWER_UP_COLLECTED = "POWER_UP_COLLECTED";
    /// <summary>
    /// Its string is POWER_UP_CUTLAS, the same text as the literal Messages.POWER_UP_CUTLAS, so the
    /// two compare equal.
    /// </summary>
    public const string POWER_UP_CUTLASS = "POWER_UP_CUTLAS";
    public const string POWER_UP_ENEMIES_DIE_ON_ONE_HIT = "POWER_UP_ENEMIES_DIE_ON_ONE_HIT";
    public const string POWER_UP_DESTROY_BOMB_AND_SHIELD = "POWER_UP_DESTROY_BOMB_AND_SHIELD";
    public const string POWER_UP_COIN_AREA = "POWER_UP_COIN_AREA";
    public const string POWER_UP_COIN_MAGNET = "POWER_UP_COIN_MAGNET";
    public const string POWER_UP_MYSTERY_BOX = "POWER_UP_MYSTERY_BOX";
    public const string POWER_UP_RUBY = "POWER_UP_RUBY";
    public const string POWER_UP_MULTIPLIER = "POWER_UP_MULTIPLIER";

    public const string POWER_UP_PLAYER_PROJECTILE_BOMB = "POWER_UP_PLAYER_PROJECTILE_BOMB";

    public const string POWER_UP_ACTIVATE = "POWER_UP_ACTIVATE";
    public const string POWER_UP_ICON = "POWER_UP_ICON";
    public const string POWER_UP_LENGTH = "POWER_UP_LENGTH";
    /// <summary>
    /// The value reads POWER_UP_TIME_UPDATE rather than the constant's name, so code matching on
    /// text must use that string.
    /// </summary>
    public const string POWER_UP_TIME_TAKEN = "POWER_UP_TIME_UPDATE";

    public const string POWER_UP_DEACTIVATE = "POWER_UP_DEACTIVATE";

    public const string POWER_UP_ENDING_SOON = "POWER_UP_ENDING_SOON";

    /// <summary>
    /// Messages aliases POWER_UP_UPGRADE, POWER_UP_UPGRADE_UPDATED and
    /// POWER_UP_SINGLE_USE_INCREASE, but not POWER_UP_SINGLE_USE_UPDATED.
    /// </summary>
    public const string POWER_UP_UPGRADE = "POWER_UP_UPGRADE"; //type and upgrade number
    public const string POWER_UP_UPGRADE_UPDATED = "POWER_UP_UPGRADE_UPDATED"; //type and upgrade number

    public const string POWER_UP_SINGLE_USE_INCREASE = "POWER_UP_SINGLE_USE_INCREASE";//type and upgrade number
    public const string POWER_UP_SINGLE_USE_UPDATED = "POWER_UP_SINGLE_USE_UPDATED"; //type and upgrade number

    //New powers from upgrades shop page

	public const string POWER_UP_SINGLE_USE_CUTLASS = "POWER_UP_SINGLE_USE_CUTLASS";
	public const string POWER_UP_SINGLE_USE_AREA_SKIP = "POWER_UP_SINGLE_USE_AREA_SKIP";
	public const string POWER_UP_SINGLE_USE_SCORE_BONUS = "POWER_UP_SINGLE_USE_SCORE_BONUS";
	public const string POWER_UP_CLEAR_CURRENT_AREA = "POWER_UP_CLEAR_CURRENT_AREA";
	public const string POWER_UP_SINGLE_USE_SLOW_DOWN = "POWER_UP_SINGLE_USE_SLOW_DOWN";
	public const string POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP = "POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP";

	/// <summary>
	/// These three finish and start names are each aliased in Messages under the same names.
	/// </summary>
	public const string POWER_UP_CUTLASS_FINISH = "POWER_UP_CUTLASS_FINISH";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_START = "POWER_UP_DESTROY_BOMB_AND_SHIELD_START";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH = "POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH";
}
