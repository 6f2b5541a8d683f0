using IoC;
using UnityEngine;

/// <summary>
/// Class for denoting power up icons.
/// </summary>
public class InGamePowerUpIcons
{
	#region Variables
	
	/// <summary>
	/// Contains the cutlas power up icon asset name.
	/// </summary>
	public const string CUTLAS = "Powerup_Cutlass";
		
	/// <summary>
	/// Contains the multipler power up icon asset name.
	/// </summary>
	public const string MULTIPLER = "Powerup_X2";
	
	/// <summary>
	/// Contains the destory bombs and shield power up icon asset name.
	/// </summary>
	public const string DESTROY_BOMB_SHIELD = "Powerup_Hammer";
	
	/// <summary>
	/// Contains the enemies die on one hit power up icon asset name.
	/// </summary>
	public const string ENEMIES_DIE_ON_ONE_HIT = "Powerup_One_Hit";
	
	/// <summary>
	/// Contains the player projectile bomb power up icon asset name.
	/// </summary>
	public const string PLAYER_PROJECTILE_BOMB = "Powerup_Bomb";
	
	/// <summary>
	/// Contains the coin areas power up icon asset name.
	/// </summary>
	public const string COIN_AREAS = "Powerup_CoinFarmer";
	
	/// <summary>
	/// Contains the coin magnet power up icon asset name.
	/// </summary>
	public const string COIN_MAGNET = "Powerup_CoinMagnet";

	/// <summary>
	/// Contains the slow down power up icon asset name.
	/// </summary>
	public const string SLOW_DOWN = "Frozen";

	#endregion
}
