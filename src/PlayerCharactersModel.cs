/*
 * Keeps the registry of playable characters and answers questions about them: lookup by type,
 * ownership, price and per-character gameplay bonuses. Characters enter only through
 * AddPlayerCharacter, and every type-based lookup scans the list and takes the first match.
 * Ownership changes set the in-memory flag and then record it through the injected permanent data
 * service. Prices start from a character's defaultCost and are passed through the injected sale
 * model. Display text comes from fixed localization keys chosen per type.
 */
using System.Collections.Generic;
using IoC;
using UnityEngine;

public class PlayerCharactersModel
{
	/// <summary>
	/// Set the first time a misa or spark query succeeds; it lives only in this instance and is not
	/// written to permanent data, so a new model starts over.
	/// </summary>
	private bool givenFirstFree;

	/// <summary>
	/// Insertion order is kept; duplicate types are allowed, but lookups only ever see the first
	/// one.
	/// </summary>
	private List<PlayerCharacter> playerCharacters = new List<PlayerCharacter>();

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
	/// There is no check for duplicates or null, and a second entry with the same type is never
	/// returned by the lookups.
	/// </summary>
	public void AddPlayerCharacter(PlayerCharacter playerCharacter)
	{
		playerCharacters.Add(playerCharacter);
	}

	/// <summary>
	/// Linear scan that returns the first match, or null when no character of that type was added.
	/// </summary>
	public PlayerCharacter GetPlayerCharacter(PlayerCharacterType playerCharacterType)
	{
		foreach (PlayerCharacter playerCharacter in playerCharacters)
		{
			if (playerCharacter.type == playerCharacterType)
			{
				return playerCharacter;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the live list, not a copy, so changes made by callers alter this model's registry.
	/// </summary>
	public List<PlayerCharacter> GetAllPlayerCharacters()
	{
		return playerCharacters;
	}

	/// <summary>
	/// Marks only the first matching entry and persists that type; if the type was never added,
	/// nothing is changed or saved.
	/// </summary>
	public void OwnCharacter(PlayerCharacterType playerCharacterType)
	{
		foreach (PlayerCharacter playerCharacter in playerCharacters)
		{
			if (playerCharacter.type == playerCharacterType)
			{
				playerCharacter.isOwned = true;
				permanentDataService.SetPlayerCharacterOwned(playerCharacterType);
				break;
			}
		}
	}

	/// <summary>
	/// Counts owned flags only; characters that are on trial but not owned are not counted.
	/// </summary>
	public int PlayerOwnCount()
	{
		int count = 0;
		foreach (PlayerCharacter playerCharacter in playerCharacters)
		{
			if (playerCharacter.isOwned)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// The type must have been added; otherwise GetPlayerCharacter returns null and reading
	/// defaultCost throws NullReferenceException.
	/// </summary>
	public int GetOriginalCost(PlayerCharacterType type)
	{
		return GetPlayerCharacter(type).defaultCost;
	}

	/// <summary>
	/// Starts from defaultCost and lets the sale model decide the final price; for example, a
	/// defaultCost of 100 is handed over as (type, 100).
	/// </summary>
	public int GetCost(PlayerCharacterType type)
	{
		int originalCost = GetOriginalCost(type);
		return saleEventsModel.GetCost(type, originalCost);
	}

	/// <summary>
	/// Returns a bonus for only eight character and power-up pairs and 0 for every other pair; for
	/// example, alice with EnemiesDieOnOneHit gives 3, while blossom with the same power-up gives
	/// 10.
	/// </summary>
	public int CurrentCharacterPowerUpExtraTime(PlayerCharacterType type, PowerUp powerUp)
	{
		if (type == PlayerCharacterType.alice && powerUp == PowerUp.EnemiesDieOnOneHit)
		{
			return 3;
		}
		if (type == PlayerCharacterType.blossom && powerUp == PowerUp.EnemiesDieOnOneHit)
		{
			return 10;
		}
		if (type == PlayerCharacterType.wally && powerUp == PowerUp.DestoryBombsAndShields)
		{
			return 3;
		}
		if (type == PlayerCharacterType.captinBeard && powerUp == PowerUp.CoinMagnet)
		{
			return 3;
		}
		if (type == PlayerCharacterType.ricki && powerUp == PowerUp.Multiplier)
		{
			return 3;
		}
		if (type == PlayerCharacterType.dragon && powerUp == PowerUp.Multiplier)
		{
			return 10;
		}
		if (type == PlayerCharacterType.mrCat && powerUp == PowerUp.CoinMagnet)
		{
			return 10;
		}
		if (type == PlayerCharacterType.pearl && powerUp == PowerUp.DestoryBombsAndShields)
		{
			return 10;
		}
		return 0;
	}

	/// <summary>
	/// Only bamboo, pug, joey and wolf get a boost, rising 2, 4, 6, 8 in that order; every other
	/// type gets 0.
	/// </summary>
	public int CurrentCharacterMultiplierBoost(PlayerCharacterType type)
	{
		if (type == PlayerCharacterType.bamboo)
		{
			return 2;
		}
		if (type == PlayerCharacterType.pug)
		{
			return 4;
		}
		if (type == PlayerCharacterType.joey)
		{
			return 6;
		}
		if (type == PlayerCharacterType.wolf)
		{
			return 8;
		}
		return 0;
	}

	/// <summary>
	/// Returns true once per model instance for misa and spark together: asking for misa first
	/// yields true, and a later spark query yields false. The flag is set before returning, so a
	/// repeated call for misa also yields false.
	/// </summary>
	public bool CurrentCharacterPremiumCurrencyGivenFirstFree(PlayerCharacterType type)
	{
		if ((type == PlayerCharacterType.misa || type == PlayerCharacterType.spark) && !givenFirstFree)
		{
			givenFirstFree = true;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Maps the type to a fixed localization key and resolves it through Localization.instance; a
	/// type with no case here reaches Get with a null key.
	/// </summary>
	public string GetName(PlayerCharacterType type)
	{
		string key = null;
		switch (type)
		{
			case PlayerCharacterType.erric:
				{
					key = "playerCharacterEricName";
					break;
				}

			case PlayerCharacterType.bear:
				{
					key = "playerCharacterBearName";
					break;
				}

			case PlayerCharacterType.mrCat:
				{
					key = "playerCharacterMrCat";
					break;
				}

			case PlayerCharacterType.pearl:
				{
					key = "playerCharacterPearl";
					break;
				}

			case PlayerCharacterType.joey:
				{
					key = "playerCharacterJoey";
					break;
				}

			case PlayerCharacterType.spark:
				{
					key = "playerCharacterSparkName";
					break;
				}

			case PlayerCharacterType.pug:
				{
					key = "playerCharacterPugName";
					break;
				}

			case PlayerCharacterType.alice:
				{
					key = "playerCharacterAliceName";
					break;
				}

			case PlayerCharacterType.wally:
				{
					key = "playerCharacterWallyName";
					break;
				}

			case PlayerCharacterType.captinBeard:
				{
					key = "playerCharacterCaptainBeardName";
					break;
				}

			case PlayerCharacterType.ricki:
				{
					key = "playerCharacterRickiName";
					break;
				}

			case PlayerCharacterType.misa:
				{
					key = "playerCharacterMisaName";
					break;
				}

			case PlayerCharacterType.bamboo:
				{
					key = "playerCharacterTokenBambooName";
					break;
				}

			case PlayerCharacterType.blossom:
				{
					key = "playerCharacterBlossomName";
					break;
				}

			case PlayerCharacterType.dragon:
				{
					key = "playerCharacterDragonName";
					break;
				}

			case PlayerCharacterType.wolf:
				{
					key = "playerCharacterWolfName";
					break;
				}
		}
		return Localization.instance.Get(key);
	}

	/// <summary>
	/// Uses the same mapping pattern as GetName with Description keys; keep the case list in step
	/// with GetName and GetSpecialAbility when adding a character type.
	/// </summary>
	public string GetDescription(PlayerCharacterType type)
	{
		string key = null;
		switch (type)
		{
			case PlayerCharacterType.erric:
				{
					key = "playerCharacterEricDescription";
					break;
				}

			case PlayerCharacterType.bear:
				{
					key = "playerCharacterBearDescription";
					break;
				}

			case PlayerCharacterType.mrCat:
				{
					key = "playerCharacterMrCatDescription";
					break;
				}

			case PlayerCharacterType.pearl:
				{
					key = "playerCharacterPearlDescription";
					break;
				}

			case PlayerCharacterType.joey:
				{
					key = "playerCharacterJoeyDescription";
					break;
				}

			case PlayerCharacterType.spark:
				{
					key = "playerCharacterSparkDescription";
					break;
				}

			case PlayerCharacterType.pug:
				{
					key = "playerCharacterPugDescription";
					break;
				}

			case PlayerCharacterType.alice:
				{
					key = "playerCharacterAliceDescription";
					break;
				}

			case PlayerCharacterType.wally:
				{
					key = "playerCharacterWallyDescription";
					break;
				}

			case PlayerCharacterType.captinBeard:
				{
					key = "playerCharacterCaptainBeardDescription";
					break;
				}

			case PlayerCharacterType.ricki:
				{
					key = "playerCharacterRickiDescription";
					break;
				}

			case PlayerCharacterType.misa:
				{
					key = "playerCharacterMisaDescription";
					break;
				}

			case PlayerCharacterType.bamboo:
				{
					key = "playerCharacterTokenBambooDescription";
					break;
				}

			case PlayerCharacterType.blossom:
				{
					key = "playerCharacterBlossomDescription";
					break;
				}

			case PlayerCharacterType.dragon:
				{
					key = "playerCharacterDragonDescription";
					break;
				}

			case PlayerCharacterType.wolf:
				{
					key = "playerCharacterWolfDescription";
					break;
				}
		}
		return Localization.instance.Get(key);
	}

	/// <summary>
	/// SpecialAbility variant of the same mapping; unlisted types also pass a null key to the
	/// lookup.
	/// </summary>
	public string GetSpecialAbility(PlayerCharacterType type)
	{
		string key = null;
		switch (type)
		{
			case PlayerCharacterType.erric:
				{
					key = "playerCharacterEricSpecialAbility";
					break;
				}

			case PlayerCharacterType.bear:
				{
					key = "playerCharacterBearSpecialAbility";
					break;
				}

			case PlayerCharacterType.mrCat:
				{
					key = "playerCharacterMrCatSpecialAbility";
					break;
				}

			case PlayerCharacterType.pearl:
				{
					key = "playerCharacterPearlSpecialAbility";
					break;
				}

			case PlayerCharacterType.joey:
				{
					key = "playerCharacterJoeySpecialAbility";
					break;
				}

			case PlayerCharacterType.spark:
				{
					key = "playerCharacterSparkSpecialAbility";
					break;
				}

			case PlayerCharacterType.pug:
				{
					key = "playerCharacterPugSpecialAbility";
					break;
				}

			case PlayerCharacterType.alice:
				{
					key = "playerCharacterAliceSpecialAbility";
					break;
				}

			case PlayerCharacterType.wally:
				{
					key = "playerCharacterWallySpecialAbility";
					break;
				}

			case PlayerCharacterType.captinBeard:
				{
					key = "playerCharacterCaptainBeardSpecialAbility";
					break;
				}

			case PlayerCharacterType.ricki:
				{
					key = "playerCharacterRickiSpecialAbility";
					break;
				}

			case PlayerCharacterType.misa:
				{
					key = "playerCharacterMisaSpecialAbility";
					break;
				}

			case PlayerCharacterType.bamboo:
				{
					key = "playerCharacterTokenBambooSpecialAbility";
					break;
				}

			case PlayerCharacterType.blossom:
				{
					key = "playerCharacterBlossomSpecialAbility";
					break;
				}

			case PlayerCharacterType.dragon:
				{
					key = "playerCharacterDragonSpecialAbility";
					break;
				}

			case PlayerCharacterType.wolf:
				{
					key = "playerCharacterWolfSpecialAbility";
					break;
				}
		}
		return Localization.instance.Get(key);
	}
}
