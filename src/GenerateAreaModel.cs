using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The run's areas: the templates the scene hands over, the areas generated from them and those in
/// rotation, the current and previous area, and what each area template registered (its actors, the
/// kills that end it and the area counts that bring it into and take it out of rotation).
/// </summary>
public class GenerateAreaModel : IGenerateAreaModel
{
	private Dictionary<Transform, List<ActorLevelData>> areaActorData = new Dictionary<Transform, List<ActorLevelData>>();
	private Dictionary<Transform, int> killsNeededToEndArea = new Dictionary<Transform, int>();
	private Dictionary<AreaType, Dictionary<Transform, int>> displayFromAreaCount = new Dictionary<AreaType, Dictionary<Transform, int>>();
	private Dictionary<AreaType, Dictionary<Transform, int>> removeAfterAreaCount = new Dictionary<AreaType, Dictionary<Transform, int>>();

	public GameObject areas { get; set; }
	public GameObject warpArea { get; set; }
	public GameObject cannonBossArea { get; set; }
	public GameObject krakenBossArea { get; set; }
	public GameObject introArea { get; set; }
	public GameObject siegeAreas { get; set; }
	public GameObject areaOutputObject { get; set; }
	public List<GameObject> tutorialAreas { get; set; }
	public GameObject dailyChallengeArea { get; set; }

	public List<Transform> generatedAreas { get; set; }
	public List<Transform> availableAreas { get; set; }
	public List<Transform> availableSiegeAreas { get; set; }
	public List<Transform> areaOrderList { get; set; }

	public Transform currentArea { get; set; }
	public Transform previousArea { get; set; }
	public Transform startFromArea { get; set; }

	public int warpAreaMod { get; set; }
	public int siegeAreaMod { get; set; }
	public int areaCounter { get; set; }
	public int setAreaZpos { get; set; }
	public int displayCannonBossAtArea { get; set; }
	public int displayKrakenBossAtArea { get; set; }
	public bool movingArea { get; set; }

	public GenerateAreaModel()
	{
		tutorialAreas = new List<GameObject>();
		generatedAreas = new List<Transform>();
		availableAreas = new List<Transform>();
		availableSiegeAreas = new List<Transform>();
		areaOrderList = new List<Transform>();
	}

	public void StoreAreaActorData(ActorLevelData actorLevelData, Transform parentArea)
	{
		if (!areaActorData.ContainsKey(parentArea))
		{
			areaActorData[parentArea] = new List<ActorLevelData>();
		}
		areaActorData[parentArea].Add(actorLevelData);
	}

	/// <summary>
	/// Null for an area that stored no actors.
	/// </summary>
	public List<ActorLevelData> GetAreaActorData(Transform area)
	{
		List<ActorLevelData> actorData;
		areaActorData.TryGetValue(area, out actorData);
		return actorData;
	}

	public void SetKillsNeededToEndArea(int killsNeeded, Transform parent)
	{
		killsNeededToEndArea[parent] = killsNeeded;
	}

	/// <summary>
	/// An area that set no kills, such as the warp or a boss area, needs none.
	/// </summary>
	public int GetKillsNeedeToEndCurrentArea()
	{
		int kills;
		killsNeededToEndArea.TryGetValue(currentArea, out kills);
		return kills;
	}

	public void SetDisplayFromAreaCount(int count, Transform parent, AreaType areaType)
	{
		Counts(displayFromAreaCount, areaType)[parent] = count;
	}

	public List<Transform> GetDisplayFromAreaCount(int count, AreaType areaType)
	{
		return AreasAtCount(Counts(displayFromAreaCount, areaType), count);
	}

	public void SetRemoveAfterAreaCount(int count, Transform parent, AreaType areaType)
	{
		Counts(removeAfterAreaCount, areaType)[parent] = count;
	}

	public List<Transform> GetRemoveAfterAreaCount(int count, AreaType areaType)
	{
		return AreasAtCount(Counts(removeAfterAreaCount, areaType), count);
	}

	private static Dictionary<Transform, int> Counts(Dictionary<AreaType, Dictionary<Transform, int>> counts, AreaType areaType)
	{
		if (!counts.ContainsKey(areaType))
		{
			counts[areaType] = new Dictionary<Transform, int>();
		}
		return counts[areaType];
	}

	/// <summary>
	/// Every area registered with that count, or null when there is none.
	/// </summary>
	private static List<Transform> AreasAtCount(Dictionary<Transform, int> counts, int count)
	{
		List<Transform> areasAtCount = null;
		foreach (KeyValuePair<Transform, int> area in counts)
		{
			if (area.Value != count) continue;
			if (areasAtCount == null) areasAtCount = new List<Transform>();
			areasAtCount.Add(area.Key);
		}
		return areasAtCount;
	}

	/// <summary>
	/// The boss area command counts the area before asking, so the counter is the boss area's number.
	/// </summary>
	public bool IsKrakenBossArea()
	{
		return areaCounter == displayKrakenBossAtArea;
	}

	public bool IsCannonBossArea()
	{
		return areaCounter == displayCannonBossAtArea;
	}
}
