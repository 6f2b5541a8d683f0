/// <summary>
/// The leaderboard on the Tencent platform. The friends leaderboard is off in this build
/// (BuildVersion.TencentFriendsLeaderBoard), so a board is never loaded and scores are not posted.
/// </summary>
public class TencentLeaderBoardService : ILeaderBoardService
{
	public void LoadLeaderBoard(bool forceLogin)
	{
		if(!BuildVersion.TencentFriendsLeaderBoard())
		{
			Messenger.Broadcast("DATA_NOT_LOADED");
		}
	}

	public void SaveScore(int score)
	{
	}

	public void PostScoreToWall(int score)
	{
	}
}
