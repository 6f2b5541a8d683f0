/*
 * Command run on SHOW_ACHIEVEMENT_LEADERBOARD; it asks the injected achievement service to show
 * its leaderboard.
 */
using IoC;
using Command;

public class ShowAchievementLeaderBoardCommand : ICommand
{
    [Inject]
    public IAchievementLeaderboard achievementLeaderboard { private get; set; }

    public void Execute()
    {
        achievementLeaderboard.ShowLeaderboard();
    }
}
