 
/// <summary>
/// Broadcasts PLAY_WITH_YOUR_FRIENDS at most once per 168 hours, and only when the BuildVersion
/// platform check fails, there was no previous leaderboard login and the tutorial is off. It stores
/// the current time before broadcasting.
/// </summary>
public class DisplayPlayWithYourFriendsCommand : Command.ICommand 
{
  [IoC.Inject] public LeaderboardModel leaderboardModel {private get; set;} 
  [IoC.Inject] public IPermanentDataService permanentDataService {private get; set;} 

	public DisplayPlayWithYourFriendsCommand()
	{
	}
	
	public void Execute()
	{

		if (!BuildVersion.IsTencentPlatform() && !leaderboardModel.leaderboardPreviousLogin && !permanentDataService.playTutorial && (HoursSinceLastDisplayPlayWithFriends()>= 168)) // 168 hours = 1 week
		{
			permanentDataService.lastPlayWithFriendsReminder = CurrentTime();
			Messenger.Broadcast("PLAY_WITH_YOUR_FRIENDS");
		}
	}
	
	public int HoursSinceLastDisplayPlayWithFriends()
	{
		int currentTime = CurrentTime();
		int lastCollectionTime = permanentDataService.lastPlayWithFriendsReminder;
		
		// The difference is treated as seconds and truncated twice: 604800 gives 10080 minutes and
		// 168 hours, while 604799 gives 167 and fails the weekly test.
		int deltaTime = currentTime - lastCollectionTime;

		int minutes = deltaTime / 60;
		int hours = minutes / 60;

		return hours;
	}
	
	public int CurrentTime()
	{
		return Util.Time.TimeRemaining.CurrentTime();
	}
}
