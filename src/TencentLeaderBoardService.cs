using System.Collections;

/// <summary>
/// The leaderboard on the Tencent platform. The friends leaderboard is off in this build
/// (BuildVersion.TencentFriendsLeaderBoard), so a board is never loaded and scores are not posted.
/// As a platform request would, the answer comes on a later frame.
/// </summary>
public class TencentLeaderBoardService : ILeaderBoardService
{
	public void LoadLeaderBoard(bool forceLogin)
	{
		if(!BuildVersion.TencentFriendsLeaderBoard())
		{
			Coroutiner.StartCoroutine(DataNotLoaded());
		}
	}

	private IEnumerator DataNotLoaded()
	{
		yield return null;
		Messenger.Broadcast("DATA_NOT_LOADED");
	}

	public void SaveScore(int score)
	{
	}

	public void PostScoreToWall(int score)
	{
	}
}
