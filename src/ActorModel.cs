/*
 * Tracks live actors grouped by the area GameObject they belong to. It also counts destroyed
 * actors by type for the current session and forwards each destruction to the injected permanent
 * data service, which keeps the lifetime totals. The destroyed-count methods and the lifetime
 * getters all go through permanentDataService, so injection must happen before any of them is
 * called. The file also holds a cached list of trap-door actor types for siege areas, and a static
 * class of achievement identifier strings with their Google Play ID mapping.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ActorModel
{
	/// <summary>
	/// Each area GameObject maps to its own actor list; AddActor creates the list the first time an
	/// area is seen.
	/// </summary>
	private Dictionary<GameObject, List<IActor>> areaActors;
	
	private List<ActorType> trapDoorActors;
	
	private int _totalActorDestroyCountInSession;
	
	private Dictionary<ActorType, int> actorTypeDestroyedCount;
	
	public ActorModel ()
	{
		areaActors = new Dictionary<GameObject, List<IActor>>();
		// Per-type session counts, keyed with a dedicated ActorType comparer instead of the
		// default one.
		actorTypeDestroyedCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.modelInstance);
	}
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService{private get; set;}
	
	/// <summary>
	/// Duplicates are not checked, so adding the same actor twice stores it twice in that area's
	/// list.
	/// </summary>
	public void AddActor (IActor actor, GameObject area)
	{
		if (!areaActors.ContainsKey(area))
		{
			areaActors[area] = new List<IActor>();
		}
		
		areaActors[area].Add(actor);
	}
	
	/// <summary>
	/// Returns the model's own list, not a copy, so changes made by the caller change the model; an
	/// area never passed to AddActor gives null.
	/// </summary>
	public List<IActor> GetAllActors (GameObject area)
	{
		if (areaActors.ContainsKey(area))
		{
			return areaActors[area];
		}
		return null;
	}
	
	/// <summary>
	/// Throws KeyNotFoundException for an unknown area and ArgumentOutOfRangeException when pos is
	/// outside the list.
	/// </summary>
	public IActor GetActor (int pos, GameObject area)
	{
		return areaActors[area][pos];
	}
	
	public bool IsActor(IActor obj, GameObject area)
	{
		if (!areaActors.ContainsKey(area)) return false;
		return areaActors[area].Contains(obj);
	}
	
	/// <summary>
	/// Throws KeyNotFoundException for an area that was never added; List.Remove drops only the
	/// first matching entry.
	/// </summary>
	public void RemoveActor (IActor actor, GameObject area)
	{
		areaActors[area].Remove(actor);
	}
	
	/// <summary>
	/// Keeps the area key with an empty list, so GetAllActors returns an empty list afterwards
	/// rather than null.
	/// </summary>
	public void ClearActor (GameObject area)
	{
		areaActors[area].Clear();
	}
	
	/// <summary>
	/// Built on the first call and cached; every later call returns the same list instance, so
	/// edits made by a caller persist. It holds 11 entries, including None as the last.
	/// </summary>
	public List<ActorType> GetSiegeAreaTrapDoorActors ()
	{
		if (trapDoorActors == null)
		{
			trapDoorActors = new List<ActorType>();
			trapDoorActors.Add(ActorType.Baboon);
			trapDoorActors.Add(ActorType.StaticDoubleHit);
			trapDoorActors.Add(ActorType.CoinCollector);
			trapDoorActors.Add(ActorType.Projectile);
			trapDoorActors.Add(ActorType.Cannon);
			trapDoorActors.Add(ActorType.Splat);
			trapDoorActors.Add(ActorType.ShakingCactus);
			trapDoorActors.Add(ActorType.Bomb);
			trapDoorActors.Add(ActorType.Crate);
			trapDoorActors.Add(ActorType.SmashableBarrel);
			trapDoorActors.Add(ActorType.None);
		}
		return trapDoorActors;
	}
	#region Count Actor Types Destroyed code
	public int totalActorDestroyCountInSession
	{
		get
		{
			return _totalActorDestroyCountInSession;
		}
	}
	
	/// <summary>
	/// Each call adds one to this type's session count (starting from 0), one to the session total,
	/// and one to the permanent count. For example, two Crate calls give a Crate session count of 2
	/// and raise the total by 2.
	/// </summary>
	public void EnumerateActorDestroyedCount (ActorType actorType)
	{
		if (!actorTypeDestroyedCount.ContainsKey(actorType))
		{
			actorTypeDestroyedCount[actorType] = 0;
		}
		actorTypeDestroyedCount[actorType]++;
		_totalActorDestroyCountInSession++;
		
		permanentDataService.EnumerateActorDestroyedCount(actorType);
	}
	
	/// <summary>
	/// For a type not seen yet, this inserts a 0 entry and returns 0.
	/// </summary>
	public int GetActorTypeDestroyedCountInSession (ActorType actorType)
	{
		if (actorTypeDestroyedCount.ContainsKey(actorType))
		{
			return actorTypeDestroyedCount[actorType];
		}
		
		return actorTypeDestroyedCount[actorType] = 0;
	}
	
	/// <summary>
	/// Clears only the per-type session counts; _totalActorDestroyCountInSession is not reset here.
	/// </summary>
	public void ClearSessionData ()
	{
		actorTypeDestroyedCount.Clear();
	}
	
	/// <summary>
	/// Lifetime and mission counts come only from permanent data, not from the session dictionary.
	/// </summary>
	public int GetActorTypeDestroyedCount (ActorType actorType)
	{
		return permanentDataService.GetActorTypeDestroyedCount(actorType);
	}
	
	public int GetActorTypeDestroyedInMissionCount (ActorType actorType)
	{
		return permanentDataService.GetActorTypeDestroyedInMissionCount(actorType);
	}
	#endregion
}

/// <summary>
/// Identifier strings compared exactly, with case sensitivity, by the switch below.
/// </summary>
public static class AchievementTypes
{
	public const string CLEAR_AREAS_10 = "Clear10Areas";
	public const string CLEAR_AREAS_25 = "Clear25Areas";
	public const string CLEAR_AREAS_50 = "Clear50Areas";
	public const string CLEAR_AREAS_75 = "Clear75Areas";
	public const string UNLOCK_PIRATE = "UnlockPirate";
	public const string UNLOCK_ALL_PIRATES = "UnlockAllPirates";
	public const string USE_CUTLASS_POWER_UP = "UseCutlassPowerUp";
	public const string USE_MYSTERY_BOX_POWER_UP = "UseMysteryBoxPowerUp";
	public const string USE_SCORE_BONUS_POWER_UP = "UseScoreBonusPowerUp";
	public const string USE_AREA_SKIP_POWER_UP = "UseAreaSkipPowerUp";
	
	public const string FULLY_UPGRADE_COIN_HOOK = "FullyUpgradeCoinHook";
	public const string FULLY_UPGRADE_DOUBLE_MULTIPLIER = "FullyUpgradeDoubleMultiplier";
	public const string FULLY_UPGRADE_ROCK_HAMMER = "FullyUpgradeRockHammer";
	public const string FULLY_UPGRADE_ONE_HIT = "FullyUpgradeOneHit";
	public const string FULLY_UPGRADE_CANNON_GUN = "FullyUpgradeCannonGun";
	public const string FULLY_UPGRADE_COIN_RUSH = "FullyUpgradeCoinRush";
	
	
	public const string COLLECT_COINS_1000 = "CollectCoins1000";
	public const string COLLECT_COINS_10000 = "CollectCoins10000";
	public const string COLLECT_COINS_100000 = "CollectCoins100000";
	
	public const string CRATE_250 = "Crate250";
	public const string SMASHABLE_BARREL_250 = "SmashableBarrel250";
	public const string EXPLOADABLE_BARREL_250 = "ExploadableBarrel250";
	public const string SHAKING_CACTUS_250 = "ShakingCactus250";
	public const string BOOM_FRUIT_250 = "BoomFruit250";
	public const string LAVA_BOMBS_250 = "LavaBombs250";
	
	public const string STATIC_LEMURS_500 = "Lemurs500";
	public const string STATIC_DOUBLE_CHIPS_500 = "Chimps500";
	public const string PROJECTILE_ORANGUTANS_500 = "Orangutans500";
	public const string SHIELD_GORILLA_500 = "WoodenGorilla500";
	public const string SHIELD_BOMB_GORILLA_500 = "LavaGorilla500";
	public const string COIN_COLLECTOR_500 = "CoinCollector500";
	public const string TRAPDOOR_BABOON_500 = "Baboon500";
	public const string MAGE_WITCH_DOCTOR_500 = "WitchDoctor500";
	
	/// <summary>
	/// Maps each of the 33 constants above to its Google Play ID string; any other string,
	/// including null, falls through to return null, so callers must check the result.
	/// </summary>
	public static string ConvertAchievementTypeForGooglePlay(string achievementTypes)
	{
		switch (achievementTypes)
		{
			case CLEAR_AREAS_10: return "GOOGLE_PLAY_ACHIEVEMENT_ID_01";
			case CLEAR_AREAS_25: return "GOOGLE_PLAY_ACHIEVEMENT_ID_02";
			case CLEAR_AREAS_50: return "GOOGLE_PLAY_ACHIEVEMENT_ID_03";
			case CLEAR_AREAS_75: return "GOOGLE_PLAY_ACHIEVEMENT_ID_04";
			case UNLOCK_PIRATE: return "GOOGLE_PLAY_ACHIEVEMENT_ID_05";
			case UNLOCK_ALL_PIRATES: return "GOOGLE_PLAY_ACHIEVEMENT_ID_06";
			case USE_CUTLASS_POWER_UP: return "GOOGLE_PLAY_ACHIEVEMENT_ID_07";
			case USE_MYSTERY_BOX_POWER_UP: return "GOOGLE_PLAY_ACHIEVEMENT_ID_08";
			case USE_SCORE_BONUS_POWER_UP: return "GOOGLE_PLAY_ACHIEVEMENT_ID_09";
			case USE_AREA_SKIP_POWER_UP: return "GOOGLE_PLAY_ACHIEVEMENT_ID_10";
			case FULLY_UPGRADE_COIN_HOOK: return "GOOGLE_PLAY_ACHIEVEMENT_ID_11";
			case FULLY_UPGRADE_DOUBLE_MULTIPLIER: return "GOOGLE_PLAY_ACHIEVEMENT_ID_12";
			case FULLY_UPGRADE_ROCK_HAMMER: return "GOOGLE_PLAY_ACHIEVEMENT_ID_13";
			case FULLY_UPGRADE_ONE_HIT: return "GOOGLE_PLAY_ACHIEVEMENT_ID_14";
			case FULLY_UPGRADE_CANNON_GUN: return "GOOGLE_PLAY_ACHIEVEMENT_ID_15";
			case FULLY_UPGRADE_COIN_RUSH: return "GOOGLE_PLAY_ACHIEVEMENT_ID_16";
			case COLLECT_COINS_1000: return "GOOGLE_PLAY_ACHIEVEMENT_ID_17";
			case COLLECT_COINS_10000: return "GOOGLE_PLAY_ACHIEVEMENT_ID_18";
			case COLLECT_COINS_100000: return "GOOGLE_PLAY_ACHIEVEMENT_ID_19";
			case CRATE_250: return "GOOGLE_PLAY_ACHIEVEMENT_ID_20";
			case SMASHABLE_BARREL_250: return "GOOGLE_PLAY_ACHIEVEMENT_ID_21";
			case EXPLOADABLE_BARREL_250: return "GOOGLE_PLAY_ACHIEVEMENT_ID_22";
			case SHAKING_CACTUS_250: return "GOOGLE_PLAY_ACHIEVEMENT_ID_23";
			case BOOM_FRUIT_250: return "GOOGLE_PLAY_ACHIEVEMENT_ID_24";
			case LAVA_BOMBS_250: return "GOOGLE_PLAY_ACHIEVEMENT_ID_25";
			case STATIC_LEMURS_500: return "GOOGLE_PLAY_ACHIEVEMENT_ID_26";
			case STATIC_DOUBLE_CHIPS_500: return "GOOGLE_PLAY_ACHIEVEMENT_ID_27";
			case PROJECTILE_ORANGUTANS_500: return "GOOGLE_PLAY_ACHIEVEMENT_ID_28";
			case SHIELD_GORILLA_500: return "GOOGLE_PLAY_ACHIEVEMENT_ID_29";
			case SHIELD_BOMB_GORILLA_500: return "GOOGLE_PLAY_ACHIEVEMENT_ID_30";
			case COIN_COLLECTOR_500: return "GOOGLE_PLAY_ACHIEVEMENT_ID_31";
			case TRAPDOOR_BABOON_500: return "GOOGLE_PLAY_ACHIEVEMENT_ID_32";
			case MAGE_WITCH_DOCTOR_500: return "GOOGLE_PLAY_ACHIEVEMENT_ID_33";
		}
		
		return null;
	}
}
