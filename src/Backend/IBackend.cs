/*
 * Declares the backend operations the game calls; none returns a value, so any result has to
 * arrive outside these calls.
 */
namespace Backend
{
	public interface IBackend
	{
		void BulkClientInit();
		void RegisterDevice(Backend.Shared.Model.PushNotificationDeviceDetails deviceDetails);
		void FacebookQuery(Backend.Wp8.Model.FacebookQuery facebookQuery);
		void GenerateUserAccount();
		void SendWeeklyScoreBoardScore(Backend.Shared.Model.WeeklyScoreBoard weeklyScoreBoard);
		void UpdateUserAccount(Backend.Shared.Model.UserAccount userAccount);
	}
}
