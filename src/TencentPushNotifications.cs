/// <summary>
/// Push notification stub whose badge clearing and daily-challenge scheduling do nothing.
/// </summary>
public class TencentPushNotifications : IPushNotification
{
	public TencentPushNotifications()
	{
	}

	public void ClearBadgeCount()
	{
	}

	public void SetDailyChallengeNotification()
	{
	}
}
