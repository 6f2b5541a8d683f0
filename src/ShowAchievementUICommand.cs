/*
 * Command run on SHOW_ACHIEVEMENTS; it asks the injected achievement service to show achievements.
 */
using Command;
using IoC;

public class ShowAchievementUICommand : ICommand
{
    [Inject]
    public IAchievementLeaderboard achievementLeaderboard { private get; set; }

    public void Execute()
    {
        achievementLeaderboard.ShowAchievements();
    }
}
