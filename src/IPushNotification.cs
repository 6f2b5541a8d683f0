/// <summary>
/// Clears the badge count and sets up the daily challenge notification.
/// </summary>
public interface IPushNotification {
	void ClearBadgeCount();
	void SetDailyChallengeNotification();

}
