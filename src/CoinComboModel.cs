using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Queues the coins that actors drop and lets them out one a frame, so coins dropped together fall
/// one after another.
/// </summary>
public class CoinComboModel
{
	private Queue<CoinToCreate> coinsToCreate = new Queue<CoinToCreate>();

	public void AddCoinToCreate(CoinToCreate coinToCreate)
	{
		coinsToCreate.Enqueue(coinToCreate);
		if (coinsToCreate.Count == 1)
		{
			Coroutiner.StartCoroutine(CreateCoins());
		}
	}

	private IEnumerator CreateCoins()
	{
		while (coinsToCreate.Count > 0)
		{
			Messenger.Broadcast("CREATE_COIN", coinsToCreate.Peek());
			coinsToCreate.Dequeue();
			yield return null;
		}
	}
}
