using System.Collections.Generic;
using IoC;

/// <summary>
/// The friends leaderboard and the in-game chase of the next score above the player. The login
/// flag and the player's name are saved through the permanent data service; the board itself is
/// kept only while the game runs.
/// </summary>
public class LeaderboardModel
{
	/// <summary>
	/// Null until the leaderboard service has loaded the board.
	/// </summary>
	public List<LeaderBoardData> leaderBoardData;

	/// <summary>
	/// The leaderboard id of the signed-in player, matched against LeaderBoardData.id.
	/// </summary>
	public string userId;

	/// <summary>
	/// The entry the player is chasing during a run.
	/// </summary>
	public LeaderBoardData playerWithNextHighestScore;

	public int playerScoreDifferenceWithNextHighestScore;

	/// <summary>
	/// Set once no entry above the player is left to chase.
	/// </summary>
	public bool topOfLeaderBoard;

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public bool leaderboardPreviousLogin
	{
		get
		{
			return permanentDataService.leaderboardPreviousLogin;
		}
		set
		{
			permanentDataService.leaderboardPreviousLogin = value;
		}
	}

	public string myName
	{
		get
		{
			return permanentDataService.leaderboardName;
		}
		set
		{
			permanentDataService.leaderboardName = value;
		}
	}
}
