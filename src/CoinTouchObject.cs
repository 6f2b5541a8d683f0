using System.Collections;
using UnityEngine;

/// <summary>
/// Sits on the coin prefabs. A touch collects the coin once: its value goes to the player, its
/// sound and pick-up effect play, and on the next frame it reports itself destroyed so it leaves
/// its area's list and goes back to its pool.
/// </summary>
public class CoinTouchObject : MonoBehaviour
{
	public CoinType coinType;

	public int coinValue;

	/// <summary>
	/// The pool the coin was taken from, and so the one it goes back to.
	/// </summary>
	public string objectPoolName;

	/// <summary>
	/// Set by the first touch, so a coin that is still on screen until the next frame is not
	/// collected twice.
	/// </summary>
	public bool touched;

	/// <summary>
	/// Called each time the coin is taken from the pool, after its type, value and pool name are
	/// set.
	/// </summary>
	public void Init()
	{
		touched = false;
	}

	public void Touched()
	{
		if(!touched)
		{
			touched = true;

			Messenger.Broadcast<int>("INCREASE_COIN_AMOUNT", coinValue);

			AudioType audioType = (coinType == CoinType.Large) ? AudioType.CoinLarge : AudioType.Coin;
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", audioType);
			Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", EffectType.CoinPickUpEffect, this.transform.position);

			// The report waits a frame, because the magnet touches the coins while it walks the
			// area's coin list, and the report removes the coin from that list.
			StartCoroutine(CoinDestroyed());
		}
	}

	private IEnumerator CoinDestroyed()
	{
		yield return null;
		Messenger.Broadcast<GameObject, string>("COIN_DESTROYED", this.gameObject, objectPoolName);
	}
}
