/*
 * Keeps the registry of guns with lookup, ownership and pricing, in the same first-match pattern
 * as the other equipment registries, plus a numeric bonus for smashable actor types. Ownership is
 * recorded on the entry and then through the injected permanent data service. Prices pass
 * defaultCost through the injected sale model.
 */
using System.Collections.Generic;
using IoC;

public class PlayerGunModel
{
	private List<PlayerGun> playerGuns = new List<PlayerGun>();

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

	/// <summary>
	/// There is no duplicate check; a later gun of the same type is never returned by GetPlayerGun.
	/// </summary>
	public void AddPlayerGun(PlayerGun gun)
	{
		playerGuns.Add(gun);
	}

	public PlayerGun GetPlayerGun(PlayerGunType type)
	{
		foreach (PlayerGun playerGun in playerGuns)
		{
			if (playerGun.type == type)
			{
				return playerGun;
			}
		}
		return null;
	}

	public List<PlayerGun> GetAllPlayerGuns()
	{
		return playerGuns;
	}

	/// <summary>
	/// Only the first match is updated and persisted; an unregistered type is silently ignored.
	/// </summary>
	public void OwnGun(PlayerGunType type)
	{
		foreach (PlayerGun playerGun in playerGuns)
		{
			if (playerGun.type == type)
			{
				playerGun.isOwned = true;
				permanentDataService.SetPlayerGunOwned(type);
				break;
			}
		}
	}

	/// <summary>
	/// Reflects the in-memory flag only; returns false for types never added.
	/// </summary>
	public bool DoesOwnGun(PlayerGunType type)
	{
		foreach (PlayerGun playerGun in playerGuns)
		{
			if (playerGun.type == type)
			{
				return playerGun.isOwned;
			}
		}
		return false;
	}

	public int PlayerOwnCount()
	{
		int count = 0;
		foreach (PlayerGun playerGun in playerGuns)
		{
			if (playerGun.isOwned)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Precondition: the gun type was added; otherwise the null lookup result throws
	/// NullReferenceException here.
	/// </summary>
	public int GetOriginalCost(PlayerGunType type)
	{
		return GetPlayerGun(type).defaultCost;
	}

	public int GetCost(PlayerGunType type)
	{
		int originalCost = GetOriginalCost(type);
		return saleEventsModel.GetCost(type, originalCost);
	}

	/// <summary>
	/// The bonus applies only when the actor is a Crate, SmashableBarrel, ExploadableBarrel or
	/// TreasureChest. For example, (Crate, RayGun) gives 15 and (Crate, Banana) gives 5, while a
	/// RayGun against any other actor type gives 0. Pistol and unlisted gun types also give 0.
	/// </summary>
	public int CurrentGunSmashablesBoost(ActorType actorType, PlayerGunType type)
	{
		if (actorType == ActorType.Crate || actorType == ActorType.SmashableBarrel || actorType == ActorType.ExploadableBarrel || actorType == ActorType.TreasureChest)
		{
			switch (type)
			{
				case PlayerGunType.Pistol:
					{
						return 0;
					}

				case PlayerGunType.Banana:
					{
						return 5;
					}

				case PlayerGunType.VideoCamera:
					{
						return 7;
					}

				case PlayerGunType.Hairdryer:
					{
						return 10;
					}

				case PlayerGunType.WaterPistol:
					{
						return 10;
					}

				case PlayerGunType.RayGun:
					{
						return 15;
					}
			}
		}
		return 0;
	}

	/// <summary>
	/// Maps each of the six gun types to a localization key; unlisted types pass a null key to
	/// Localization.instance.Get.
	/// </summary>
	public string GetName(PlayerGunType type)
	{
		string key = null;
		switch (type)
		{
			case PlayerGunType.Pistol:
				{
					key = "playerGunPistolName";
					break;
				}

			case PlayerGunType.Hairdryer:
				{
					key = "playerGunHairdryerName";
					break;
				}

			case PlayerGunType.VideoCamera:
				{
					key = "playerGunVideoCameraName";
					break;
				}

			case PlayerGunType.Banana:
				{
					key = "playerGunBananaName";
					break;
				}

			case PlayerGunType.WaterPistol:
				{
					key = "playerGunWaterPistolName";
					break;
				}

			case PlayerGunType.RayGun:
				{
					key = "playerRayGunPistolName";
					break;
				}
		}
		return Localization.instance.Get(key);
	}

	/// <summary>
	/// Same mapping for special-ability text; guns have no description lookup.
	/// </summary>
	public string GetSpecialAbility(PlayerGunType type)
	{
		string key = null;
		switch (type)
		{
			case PlayerGunType.Pistol:
				{
					key = "playerGunPistolSpecialAbility";
					break;
				}

			case PlayerGunType.Hairdryer:
				{
					key = "playerGunHairdryerSpecialAbility";
					break;
				}

			case PlayerGunType.VideoCamera:
				{
					key = "playerGunVideoCameraSpecialAbility";
					break;
				}

			case PlayerGunType.Banana:
				{
					key = "playerGunBananaSpecialAbility";
					break;
				}

			case PlayerGunType.WaterPistol:
				{
					key = "playerGunWaterPistolSpecialAbility";
					break;
				}

			case PlayerGunType.RayGun:
				{
					key = "playerRayGunPistolSpecialAbility";
					break;
				}
		}
		return Localization.instance.Get(key);
	}
}
