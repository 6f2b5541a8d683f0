using IoC;

/// <summary>
/// The reward for each free currency action, and whether it has been given. The flags are saved
/// through the permanent data service.
/// </summary>
public class FreeCurrencyModel
{
	/// <summary>
	/// Coins for a one-off social action (like, follow, share, email, rate).
	/// </summary>
	private const int SOCIAL_ACTION_COINS = 250;

	/// <summary>
	/// Coins for each video watched; videos can be watched again.
	/// </summary>
	private const int WATCH_VIDEO_COINS = 100;

	/// <summary>
	/// Paid in premium currency, not coins.
	/// </summary>
	private const int PLAY_WITH_FRIENDS_PREMIUM_CURRENCY = 1;

	private const int DEBUG_EXTRA_COINS = 100000;

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public bool GetFreeCurrencyRewarded(FreeCoinsTypes type)
	{
		return permanentDataService.GetFreeCoinsRewarded(type);
	}

	/// <summary>
	/// There is no way back: once set, the action is rewarded for good.
	/// </summary>
	public void SetFreeCurrencyRewarded(FreeCoinsTypes type)
	{
		permanentDataService.SetFreeCoinsRewarded(type);
	}

	public int GetFreeValue(FreeCoinsTypes type)
	{
		switch (type)
		{
			case FreeCoinsTypes.PlayWithYourFriendsFacebook:
				return PLAY_WITH_FRIENDS_PREMIUM_CURRENCY;
			case FreeCoinsTypes.WatchVideo:
				return WATCH_VIDEO_COINS;
			case FreeCoinsTypes.DebugExtraCoins:
				return DEBUG_EXTRA_COINS;
			default:
				return SOCIAL_ACTION_COINS;
		}
	}
}
