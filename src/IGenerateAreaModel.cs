/*
 * The shared model for area generation. It holds the area template objects, the lists of generated
 * and available areas, the current, previous and start areas, and the counters and boss-area
 * settings. It also keeps per-area data, such as actor data, kill targets and thresholds for
 * display and removal, keyed by the area's Transform.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IGenerateAreaModel{
	GameObject areas {get;set;}
	GameObject warpArea{get;set;}
	GameObject cannonBossArea { get; set; }
	GameObject krakenBossArea { get; set; }
	
	GameObject introArea { get; set; }
	GameObject siegeAreas{get;set;}
	GameObject areaOutputObject{get;set;}
	List<GameObject> tutorialAreas{get;set;}
	GameObject dailyChallengeArea{get;set;}
	
	
	List<Transform> generatedAreas{get;set;}
	List<Transform> availableAreas{get;set;}
	List<Transform> availableSiegeAreas{get;set;}
	
	Transform currentArea{get;set;}
	Transform previousArea{get;set;}
	Transform startFromArea{get;set;}
	
	/// <summary>
	/// Actor data is stored against a parent area Transform and read back as a list with
	/// GetAreaActorData for that same Transform.
	/// </summary>
	void StoreAreaActorData(ActorLevelData actorLevelData, Transform parentArea);
	List<ActorLevelData> GetAreaActorData(Transform area);
	void SetKillsNeededToEndArea (int killsNeededToEndArea, Transform parent);
	int GetKillsNeedeToEndCurrentArea ();
	/// <summary>
	/// Display and removal thresholds are set per parent Transform and AreaType, then looked up by
	/// count for that type, returning every matching area.
	/// </summary>
	void SetDisplayFromAreaCount (int displayFromAreaCount, Transform parent, AreaType areaType);
	List<Transform> GetDisplayFromAreaCount (int count, AreaType areaType);
	void SetRemoveAfterAreaCount (int removeAfterAreaCount, Transform parent, AreaType areaType);
	List<Transform> GetRemoveAfterAreaCount (int count, AreaType areaType);
	List<Transform> areaOrderList {get;set;}
	int warpAreaMod{get;set;}
	int siegeAreaMod{get;set;}
	int areaCounter{get;set;}
	int setAreaZpos{ get;set;}
	int displayCannonBossAtArea { get; set; }
	int displayKrakenBossAtArea { get; set; }
	bool movingArea{get;set;}
	bool IsKrakenBossArea();
	bool IsCannonBossArea();
}
