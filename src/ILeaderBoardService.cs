public interface ILeaderBoardService
{
	/// <summary>
	/// forceLogin asks for a login even when no session exists.
	/// </summary>
	void LoadLeaderBoard(bool forceLogin);
	
	void SaveScore(int score);
	
	void PostScoreToWall(int score);
}
