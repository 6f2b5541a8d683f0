/// <summary>
/// Holds string constants that name boss-fight messages: banner displays, boss state changes,
/// projectile hits and misses, cannon targets, cannon and kraken animations, kraken fire and
/// exploding-barrel misses. Each is const, so its value is compiled into the code that uses it.
/// </summary>
public class BossMessage{
	public const string DISPLAY_BOSS_INTRO_BANNER = "DISPLAY_BOSS_INTRO_BANNER";
	public const string DISPLAY_TAP_BANNER = "DISPLAY_TAP_BANNER";
	public const string DISPLAY_WAIT_BANNER = "DISPLAY_WAIT_BANNER";
	public const string DISPLAY_SWIPE_BANNER = "DISPLAY_SWIPE_BANNER";
	
	public const string DISPLAY_BOSS_DEFEATED_BANNER = "DISPLAY_BOSS_DEFEATED_BANNER";
	
	public const string BOSS_STATE_CHANGE = "BOSS_STATE_CHANGE";
	
	public const string BOSS_PLAYER_HIT_PROJECTILE = "BOSS_PLAYER_HIT_PROJECTILE";
	/// <summary>
	/// Unlike the other constants, its value differs from its name, so any code that sends or
	/// matches the literal "BOSS_PROJECTILE_HIT" refers to this message.
	/// </summary>
	public const string BOSS_PROJECTILE_HIT_BOSS = "BOSS_PROJECTILE_HIT";
	public const string BOSS_PROJECTILE_MISS = "BOSS_PROJECTILE_MISS";
	
	public const string SET_CANNON_TARGETS_ACTIVE = "SET_CANNON_TARGETS_ACTIVE";
	public const string HIDE_CANNON_TARGET = "HIDE_CANNON_TARGET";
	
	public const string PLAY_CANNON_ANIMATION = "PLAY_CANNON_ANIMATION";
	
	public const string PLAY_KRAKEN_ANIMATION = "PLAY_KRAKEN_ANIMATION";
	
	public const string KRAKEN_FIRE_PROJECTILE = "KRAKEN_FIRE_PROJECTILE";
	
	public const string BOSS_EXPLODING_BARREL_MISS = "BOSS_EXPLODING_BARREL_MISS";
}
