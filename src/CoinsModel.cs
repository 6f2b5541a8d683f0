using System.Collections.Generic;
using IoC;
using UnityEngine;

/// <summary>
/// Holds the player's coins and the coin objects of each play area. The coin total, the mission
/// counters and the double coins flag are saved through the permanent data service; the session
/// counters and the coin objects are kept only while the game runs.
/// </summary>
public class CoinsModel
{
	/// <summary>
	/// Coins gained since the run started; shown on the game over screen.
	/// </summary>
	public int sessionCoins;

	/// <summary>
	/// Coins gained since the run started or the last mission set was completed, for the
	/// coins-in-session mission goal.
	/// </summary>
	public int missionSessionCoins;

	/// <summary>
	/// Coins picked up in the current coin area, counted per coin rather than by value.
	/// </summary>
	public int coinsCollectedInCoinArea;

	/// <summary>
	/// The coin dropped when an area is cleaned up.
	/// </summary>
	public CoinToCreate endAreaCoinToCreate;

	private Dictionary<GameObject, List<GameObject>> areaCoins;

	public CoinsModel()
	{
		areaCoins = new Dictionary<GameObject, List<GameObject>>();
	}

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public int playerCoins
	{
		get
		{
			return permanentDataService.playerCoins;
		}
		private set
		{
			permanentDataService.playerCoins = value;
		}
	}

	public int playerCoinsInMission
	{
		get
		{
			return permanentDataService.playerCoinsInMission;
		}
		private set
		{
			permanentDataService.playerCoinsInMission = value;
		}
	}

	public int playerCoinsSpentInMission
	{
		get
		{
			return permanentDataService.playerCoinsSpentInMission;
		}
		private set
		{
			permanentDataService.playerCoinsSpentInMission = value;
		}
	}

	public bool doubleCoins
	{
		get
		{
			return permanentDataService.doubleCoins;
		}
		private set
		{
			permanentDataService.doubleCoins = value;
		}
	}

	#region Coin amounts

	/// <summary>
	/// Coins earned by playing or as a reward. With double coins owned the amount is doubled before
	/// it is added to the total, the session and mission counters.
	/// Example: 3 coins of value 1 with double coins give 6.
	/// </summary>
	public void IncreaseUserCoinAmount(int amount)
	{
		if (doubleCoins)
		{
			amount *= 2;
		}

		playerCoins += amount;
		playerCoinsInMission += amount;
		sessionCoins += amount;
		missionSessionCoins += amount;

		Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
	}

	/// <summary>
	/// Coins bought in the store: added to the total as they are, not doubled and not counted for
	/// the session or the missions.
	/// </summary>
	public void IncreasePlayerCoinsNotSession(int amount)
	{
		playerCoins += amount;

		Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
	}

	/// <summary>
	/// Callers check the balance first; nothing here stops the total going below zero.
	/// </summary>
	public void DecreasePlayerCoinAmount(int amount)
	{
		playerCoins -= amount;
		playerCoinsSpentInMission += amount;

		Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
	}

	/// <summary>
	/// Records the double coins purchase; it is kept for good.
	/// </summary>
	public void DoubleCoins()
	{
		doubleCoins = true;

		Messenger.Broadcast("DOUBLE_COINS_UPDATE");
	}

	/// <summary>
	/// Clears the mission session count only; sessionCoins keeps counting for the run.
	/// </summary>
	public void ClearSessionData()
	{
		missionSessionCoins = 0;
	}

	#endregion

	#region Coin objects

	/// <summary>
	/// The first coin added to an area creates that area's list.
	/// </summary>
	public void AddCoinObject(GameObject coin, GameObject area)
	{
		if (!areaCoins.ContainsKey(area))
		{
			areaCoins[area] = new List<GameObject>();
		}

		areaCoins[area].Add(coin);
	}

	public void RemoveCoinObject(GameObject coin, GameObject area)
	{
		areaCoins[area].Remove(coin);
	}

	public bool IsCoin(GameObject obj, GameObject area)
	{
		if (!areaCoins.ContainsKey(area)) return false;
		return areaCoins[area].Contains(obj);
	}

	/// <summary>
	/// 0 for an area that has no coins.
	/// </summary>
	public int CoinObjectCount(GameObject area)
	{
		if (!areaCoins.ContainsKey(area)) return 0;
		return areaCoins[area].Count;
	}

	public GameObject GetCoinAtPosition(int pos, GameObject area)
	{
		return areaCoins[area][pos];
	}

	/// <summary>
	/// Returns the area's live list, or null for an area that has no coins.
	/// </summary>
	public IEnumerable<GameObject> GetAllCoins(GameObject area)
	{
		if (areaCoins.ContainsKey(area))
		{
			return areaCoins[area];
		}
		return null;
	}

	/// <summary>
	/// Forgets every coin of the area; the callers have already returned them to the pool.
	/// </summary>
	public void ClearCoinObjects(GameObject area)
	{
		areaCoins.Remove(area);
	}

	#endregion
}
