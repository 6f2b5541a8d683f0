using System;
using System.Collections.Generic;
using IoC;
using UnityEngine;

/// <summary>
/// The model class for the player projectile.
/// </summary>
public class PlayerProjectileModel
{
	#region Variables

	/// <summary>
	/// The player's current projectile type.
	/// </summary>
	public PlayerProjectileType projectileType;

	/// <summary>
	/// Amount of projectiles not yet thrown as a list.
	/// </summary>
	private List<PlayerProjectileThrown> projectilesNotYetThrown =
		new List<PlayerProjectileThrown>();

	/// <summary>
	/// The projectiles not hit as a list.
	/// </summary>
	private List<PlayerProjectileThrown> projectilesNotHit =
		new List<PlayerProjectileThrown>();

	/// <summary>
	/// All the player projectiles as a list.
	/// </summary>
	private List<PlayerProjectile> playerProjectiles =
		new List<PlayerProjectile>();

	#endregion

	#region Injected Dependencies

	/// <summary>
	/// Dependency injection for permanentDataService.
	/// </summary>
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	/// <summary>
	/// Dependency injection for sale events model, using for cost.
	/// </summary>
	[Inject]
	public SaleEventsModel saleEventsModel { private get; set; }

	#endregion

	#region Functions

	/// <summary>
	/// Adds the player projectile thrown to the lists and responsible for
	/// keeping track of the projectile lifetime.
	/// </summary>
	public void AddThrowProjectile(PlayerProjectileThrown playerProjectile) {
		// A thrown projectile goes into both lists, so it stays tracked as awaiting a hit after it
		// leaves the not-yet-thrown list.
		projectilesNotYetThrown.Add(playerProjectile);
		projectilesNotHit.Add(playerProjectile);
	}

	/// <summary>
	/// Removes the player projectile thrown from the list of projectiles not
	/// yet thrown.
	/// </summary>
	public void RemoveThrowProjectile(PlayerProjectileThrown playerProjectile) {
		// Only the not-yet-thrown list is touched; the projectile stays in the not-hit list until
		// ProjectileHit removes it.
		projectilesNotYetThrown.Remove(playerProjectile);
	}

	/// <summary>
	/// Responsible for keeping track if the projectile hits.
	/// </summary>
	public void ProjectileHit(PlayerProjectileThrown playerProjectile) {
		// Listeners of PLAYER_PROJECTILE_HIT are told even when the projectile was not in the
		// list, so a repeated hit broadcasts twice.
		projectilesNotHit.Remove(playerProjectile);
		Messenger.Broadcast("PLAYER_PROJECTILE_HIT");
	}

	/// <summary>
	/// Returns true when the list of projectiles not yet thrown is empty.
	/// </summary>
	public bool ThrowProjectilesEmpty() {
		return projectilesNotYetThrown.Count <= 0;
	}

	/// <summary>
	/// Returns true when no thrown projectile is still awaiting a hit.
	/// </summary>
	public bool ProjectilesAwaitingToHit() {
		// Despite the name, this is true when nothing is awaiting a hit, for example 0 entries
		// gives true.
		return projectilesNotHit.Count <= 0;
	}

	/// <summary>
	/// Returns the projectile not yet thrown, the first index.
	/// </summary>
	public PlayerProjectileThrown GetThrowProjectile() {
		// Throws when the list is empty; callers check ThrowProjectilesEmpty first.
		return projectilesNotYetThrown[0];
	}

	/// <summary>
	/// Adds a player projectile to the list.
	/// </summary>
	public void AddPlayerProjectile(PlayerProjectile projectile) {
		playerProjectiles.Add(projectile);
	}

	/// <summary>
	/// Returns a specific player projectile object; null if not found.
	/// </summary>
	public PlayerProjectile GetPlayerProjectiles(PlayerProjectileType type) {
		// The first entry with a matching type wins, so a duplicate type added later is never
		// returned.
		foreach (PlayerProjectile existingType in playerProjectiles) {
			if (existingType.type == type) {
				return existingType;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns a list of all projectiles.
	/// </summary>
	public List<PlayerProjectile> GetAllPlayerProjectiles() {
		return playerProjectiles;
	}

	/// <summary>
	/// Sets specific player projectile owned to true and saving it to local
	/// perminate player data.
	/// </summary>
	public void OwnProjectile(PlayerProjectileType type) {
		// Only the first matching entry is marked and saved; an unknown type changes nothing and
		// saves nothing.
		foreach (PlayerProjectile existingType in playerProjectiles) {
			if (existingType.type == type) {
				existingType.isOwned = true;
				permanentDataService.SetPlayerProjectileOwned(type);
				break;
			}
		}
	}

	/// <summary>
	/// Returns true if the player owns a given projectile type.
	/// </summary>
	public bool DoesOwnProjectile(PlayerProjectileType type) {
		foreach (PlayerProjectile existingType in playerProjectiles) {
			if (existingType.type == type) {
				return existingType.isOwned;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns amount of projectiles the player owns; ignores bombs.
	/// </summary>
	public int PlayerOwnCount() {
		int count = 0;
		foreach (PlayerProjectile type in playerProjectiles) {
			// OneHit and Bomb entries are excluded so the count covers only selectable
			// projectiles, matching ProjectilesCount.
			if (type.isOwned
				&& type.type != PlayerProjectileType.OneHit
				&& type.type != PlayerProjectileType.Bomb) {
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Total amount of projectiles; ignores bombs.
	/// </summary>
	public int ProjectilesCount() {
		int count = 0;
		foreach (PlayerProjectile type in playerProjectiles) {
			if (type.type != PlayerProjectileType.OneHit
				&& type.type != PlayerProjectileType.Bomb) {
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Returns the original cost of a given specific player projectile type.
	/// </summary>
	public int GetOriginalCost(PlayerProjectileType type) {
		// Throws a NullReferenceException when the type was never added, since
		// GetPlayerProjectiles returns null.
		return GetPlayerProjectiles(type).defaultCost;
	}

	/// <summary>
	/// Returns the cost of a given specific player projectile type.
	/// </summary>
	public int GetCost(PlayerProjectileType type) {
		int originalCost = GetOriginalCost(type);
		// The sale model receives the default cost and decides the price shown, so discounts never
		// change defaultCost.
		return saleEventsModel.GetCost(type, originalCost);
	}

	/// <summary>
	/// Returns the formatted name of a projectile.
	/// </summary>
	public string GetName(PlayerProjectileType type) {
		string text = null;
		switch (type) {
		case PlayerProjectileType.Cork:
			text = "playerProjectileCorkName";
			break;
		case PlayerProjectileType.Donut:
			text = "playerProjectileDonutName";
			break;
		case PlayerProjectileType.Glove:
			text = "playerProjectileGloveName";
			break;
		case PlayerProjectileType.Soda:
			text = "playerProjectileSodaName";
			break;
		case PlayerProjectileType.Teddy:
			text = "playerProjectileTeddyName";
			break;
		case PlayerProjectileType.Chick:
			text = "playerProjectileChickName";
			break;
		}
		// Types without a case, such as OneHit and Bomb, pass a null key to the localization
		// lookup.
		return Localization.instance.Get(text);
	}

	/// <summary>
	/// Returns the localized special ability text; the same types as GetName have keys and the rest
	/// pass a null key.
	/// </summary>
	public string GetSpecialAbility(PlayerProjectileType type) {
		string text = null;
		switch (type) {
		case PlayerProjectileType.Cork:
			text = "playerProjectileCorkSpecialAbility";
			break;
		case PlayerProjectileType.Donut:
			text = "playerProjectileDonutSpecialAbility";
			break;
		case PlayerProjectileType.Glove:
			text = "playerProjectileGloveSpecialAbility";
			break;
		case PlayerProjectileType.Soda:
			text = "playerProjectileSodaSpecialAbility";
			break;
		case PlayerProjectileType.Teddy:
			text = "playerProjectileTeddySpecialAbility";
			break;
		case PlayerProjectileType.Chick:
			text = "playerProjectileChickSpecialAbility";
			break;
		}
		return Localization.instance.Get(text);
	}

	#endregion
}
