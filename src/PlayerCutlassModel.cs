/*
 * Keeps the registry of cutlasses with lookup, ownership, pricing and localized text, following
 * the same scan-for-first-match pattern as the character registry. Ownership is set on the
 * in-memory entry and then saved through the injected permanent data service. Prices pass
 * defaultCost through the injected sale model. The class also carries four public vectors for
 * placing a cutlass on the hand and on the body, which it only stores.
 */
using System.Collections.Generic;
using IoC;
using UnityEngine;

public class PlayerCutlassModel
{
	/// <summary>
	/// Public and mutable, and never read in this class; a change made by one caller is seen by
	/// every holder of this instance.
	/// </summary>
	public Vector3 cutlassHandPosition = new Vector3(-0.1750775f, 0.0005601653f, -0.158745f);

	public Vector3 cutlassHandRotation = new Vector3(0f, 180f, 0f);

	public Vector3 cutlassBodyPosition = new Vector3(-0.4665184f, 0.2692242f, 0.3131853f);

	public Vector3 cutlassBodyRotation = new Vector3(71.5691f, 101.5468f, 134.7084f);

	/// <summary>
	/// Insertion order is kept; duplicates are allowed, but only the first entry of a type is ever
	/// found.
	/// </summary>
	private List<PlayerCutlass> playerCutlasses = new List<PlayerCutlass>();

	[Inject]
	public IPermanentDataService permanentDataService
	{
		private get;
		set;
	}

	[Inject]
	public SaleEventsModel saleEventsModel
	{
		private get;
		set;
	}

	public void AddPlayerCutlass(PlayerCutlass cutlass)
	{
		playerCutlasses.Add(cutlass);
	}

	/// <summary>
	/// Linear scan; returns null when the type was never added.
	/// </summary>
	public PlayerCutlass GetPlayerCutlass(PlayerCutlassType cutlassType)
	{
		foreach (PlayerCutlass playerCutlass in playerCutlasses)
		{
			if (playerCutlass.type == cutlassType)
			{
				return playerCutlass;
			}
		}
		return null;
	}

	/// <summary>
	/// The live list is returned, so callers can alter the registry through it.
	/// </summary>
	public List<PlayerCutlass> GetAllPlayerCutlasses()
	{
		return playerCutlasses;
	}

	/// <summary>
	/// Updates and persists only the first matching entry; an unregistered type changes nothing and
	/// saves nothing.
	/// </summary>
	public void OwnCutlass(PlayerCutlassType cutlassType)
	{
		foreach (PlayerCutlass playerCutlass in playerCutlasses)
		{
			if (playerCutlass.type == cutlassType)
			{
				playerCutlass.isOwned = true;
				permanentDataService.SetPlayerCutlassOwned(cutlassType);
				break;
			}
		}
	}

	/// <summary>
	/// Reads the in-memory flag, not permanent data; returns false both for an unowned cutlass and
	/// for a type that was never added.
	/// </summary>
	public bool DoesOwnCutlass(PlayerCutlassType cutlassType)
	{
		foreach (PlayerCutlass playerCutlass in playerCutlasses)
		{
			if (playerCutlass.type == cutlassType)
			{
				return playerCutlass.isOwned;
			}
		}
		return false;
	}

	/// <summary>
	/// Counts owned entries only; trial cutlasses are not included.
	/// </summary>
	public int PlayerOwnCount()
	{
		int count = 0;
		foreach (PlayerCutlass playerCutlass in playerCutlasses)
		{
			if (playerCutlass.isOwned)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Throws NullReferenceException if the type was never added, since the lookup returns null.
	/// </summary>
	public int GetOriginalCost(PlayerCutlassType type)
	{
		return GetPlayerCutlass(type).defaultCost;
	}

	/// <summary>
	/// The sale model receives the type and defaultCost and decides the final price.
	/// </summary>
	public int GetCost(PlayerCutlassType type)
	{
		int originalCost = GetOriginalCost(type);
		return saleEventsModel.GetCost(type, originalCost);
	}

	/// <summary>
	/// Maps each of the ten listed types to a localization key; any other value passes a null key
	/// to Localization.instance.Get.
	/// </summary>
	public string GetName(PlayerCutlassType type)
	{
		string key = null;
		switch (type)
		{
			case PlayerCutlassType.Wooden:
				{
					key = "playerCutlassWoodName";
					break;
				}

			case PlayerCutlassType.Trident:
				{
					key = "playerCutlassTridentName";
					break;
				}

			case PlayerCutlassType.FishingRod:
				{
					key = "playerCutlassFishingRodName";
					break;
				}

			case PlayerCutlassType.Telescope:
				{
					key = "playerCutlassTelescopeName";
					break;
				}

			case PlayerCutlassType.Ukelele:
				{
					key = "playerCutlassUkeleleName";
					break;
				}

			case PlayerCutlassType.RollingPin:
				{
					key = "playerCutlassRollingPinName";
					break;
				}

			case PlayerCutlassType.Steal:
				{
					key = "playerCutlassStealName";
					break;
				}

			case PlayerCutlassType.Candy:
				{
					key = "playerCutlassCandyName";
					break;
				}

			case PlayerCutlassType.Samuri:
				{
					key = "playerCutlassSamuriName";
					break;
				}

			case PlayerCutlassType.Legend:
				{
					key = "playerCutlassLegendName";
					break;
				}
		}
		return Localization.instance.Get(key);
	}

	/// <summary>
	/// Same type-to-key mapping with Description keys; the three text methods must list the same
	/// types to stay consistent.
	/// </summary>
	public string GetDescription(PlayerCutlassType type)
	{
		string key = null;
		switch (type)
		{
			case PlayerCutlassType.Wooden:
				{
					key = "playerCutlassWoodDescription";
					break;
				}

			case PlayerCutlassType.Trident:
				{
					key = "playerCutlassTridentDescription";
					break;
				}

			case PlayerCutlassType.FishingRod:
				{
					key = "playerCutlassFishingRodDescription";
					break;
				}

			case PlayerCutlassType.Telescope:
				{
					key = "playerCutlassTelescopeDescription";
					break;
				}

			case PlayerCutlassType.Ukelele:
				{
					key = "playerCutlassUkeleleDescription";
					break;
				}

			case PlayerCutlassType.RollingPin:
				{
					key = "playerCutlassRollingPinDescription";
					break;
				}

			case PlayerCutlassType.Steal:
				{
					key = "playerCutlassStealDescription";
					break;
				}

			case PlayerCutlassType.Candy:
				{
					key = "playerCutlassCandyDescription";
					break;
				}

			case PlayerCutlassType.Samuri:
				{
					key = "playerCutlassSamuriDescription";
					break;
				}

			case PlayerCutlassType.Legend:
				{
					key = "playerCutlassLegendDescription";
					break;
				}
		}
		return Localization.instance.Get(key);
	}

	/// <summary>
	/// SpecialAbility keys for the same ten types.
	/// </summary>
	public string GetSpecialAbility(PlayerCutlassType type)
	{
		string key = null;
		switch (type)
		{
			case PlayerCutlassType.Wooden:
				{
					key = "playerCutlassWoodSpecialAbility";
					break;
				}

			case PlayerCutlassType.Trident:
				{
					key = "playerCutlassTridentSpecialAbility";
					break;
				}

			case PlayerCutlassType.FishingRod:
				{
					key = "playerCutlassFishingRodSpecialAbility";
					break;
				}

			case PlayerCutlassType.Telescope:
				{
					key = "playerCutlassTelescopeSpecialAbility";
					break;
				}

			case PlayerCutlassType.Ukelele:
				{
					key = "playerCutlassUkeleleSpecialAbility";
					break;
				}

			case PlayerCutlassType.RollingPin:
				{
					key = "playerCutlassRollingPinSpecialAbility";
					break;
				}

			case PlayerCutlassType.Steal:
				{
					key = "playerCutlassStealSpecialAbility";
					break;
				}

			case PlayerCutlassType.Candy:
				{
					key = "playerCutlassCandySpecialAbility";
					break;
				}

			case PlayerCutlassType.Samuri:
				{
					key = "playerCutlassSamuriSpecialAbility";
					break;
				}

			case PlayerCutlassType.Legend:
				{
					key = "playerCutlassLegendSpecialAbility";
					break;
				}
		}
		return Localization.instance.Get(key);
	}
}
