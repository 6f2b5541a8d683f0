/*
 * At game over, when the score equals or beats bestScore, sends it to the achievement leaderboard
 * and broadcasts ADD_LEADBOARD_SCORE, which LeaderboardController routes to the service's
 * SaveScore.
 */
using Command;
using IoC;

public class SetLeaderBoardsScoreCommand : ICommand
{
    [Inject]
    public IAchievementLeaderboard achievementLeaderboard { private get; set; }

    [Inject]
    public ScoreModel scoreModel { private get; set; }

    public void Execute()
    {
        if (scoreModel.score >= scoreModel.bestScore)
        {
            achievementLeaderboard.SetLeaderboardScore(scoreModel.score);
            Messenger.Broadcast<int>("ADD_LEADBOARD_SCORE", scoreModel.score);
        }
    }
}
