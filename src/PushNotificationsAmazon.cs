/// <summary>
/// Keeps at most one pending daily-challenge reminder. SetDailyChallengeNotification cancels any id
/// stored in the permanent data service (zero means none), schedules a new local notification
/// through EtceteraAndroid to fire after the model's remaining seconds, and saves the returned id
/// for the next call. OnInject and ClearBadgeCount do nothing here.
/// </summary>
public class PushNotificationsAmazon : IoC.IInitialize, IPushNotification
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set; }

	public void OnInject()
	{
	}

	public void ClearBadgeCount()
	{
	}

	public void SetDailyChallengeNotification()
	{
		if(permanentDataService.dailyChallengeNotificationId != 0)
		{
			EtceteraAndroid.cancelNotification(permanentDataService.dailyChallengeNotificationId);
		}

		long secondsRemaining = dailyChallengeModel.GetSecondsRemainging();
		string notificationTitle = Localization.instance.Get("gameName");
		string notificationBody = Localization.instance.Get("dailyChallengeNotification");
		string notificationTicker = Localization.instance.Get("gameName");
		int newNotificationId = EtceteraAndroid.scheduleNotification(secondsRemaining, notificationTitle, notificationBody, notificationTicker, string.Empty);
		permanentDataService.dailyChallengeNotificationId = newNotificationId;
	}
}
