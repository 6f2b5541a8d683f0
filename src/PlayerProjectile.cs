using UnityEngine;

/// <summary>
/// Just the player projectile class; contains a list of variables defining
/// the projectile.
/// </summary>
public class PlayerProjectile
{
	#region Variables
	
	/// <summary>
	/// The projectile resource; used to spawn the gameobject.
	/// </summary>
	public string resource;

	/// <summary>
	/// The asset name of the projectile.
	/// </summary>
	public string assetName;
	
	/// <summary>
	/// The smoke asset name.
	/// </summary>
	public string smokeAssetName;
	
	/// <summary>
	/// The profile resource; used for getting the correct visual.
	/// </summary>
	public string profileResource;
	
	/// <summary>
	/// The type of player projectile.
	/// </summary>
	public PlayerProjectileType type;
	
	/// <summary>
	/// The name of the projectile.
	/// </summary>
	public string name;

	/// <summary>
	/// The special ability description, if any; else empty string.
	/// </summary>
	public string specialAbility;
	
	/// <summary>
	/// Determines if the player owns the projectile; defaults to false.
	/// </summary>
	public bool isOwned;

	/// <summary>
	/// Determines if the projectile is currently selected; defaults to false.
	/// </summary>
	public bool currentlySelected;

	/// <summary>
	/// Determines the internal payment type of this projectile.
	/// </summary>
	public InternalPaymentType paymentType;

	/// <summary>
	/// Determines the unlock token of this projectile.
	/// </summary>
	public UnlockToken unlockToken;

	/// <summary>
	/// Determines the cost of this projectile.
	/// </summary>
	public int defaultCost;

	/// <summary>
	/// Flag to determine if this projectile is on trial mode or not.
	/// </summary>
	public bool trial;

	#endregion

	#region Functions

	/// <summary>
	/// Returns true if the projectile is owned or in trial mode.
	/// </summary>
	public bool OwnedOrTrail() {
		// Trial projectiles count as usable here even though isOwned stays false, so ownership
		// counts leave them out.
		return isOwned || trial;
	}

	#endregion
}
