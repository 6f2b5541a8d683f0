/*
 * Reports an achievement to the injected leaderboard service at most once per command instance,
 * remembering each awarded name in a dictionary.
 */
using System.Collections.Generic;
using Command;
using IoC;

public class AwardAchievementCommand : ICommand
{
    private Dictionary<string, bool> achievementsAwarded = new Dictionary<string,bool>();

    [Inject]
    public IAchievementLeaderboard achievementLeaderboard { private get; set; }

    public string achievement { private get; set; }

    public void Execute()
    {
        // If achievement is null, ContainsKey throws.
        if(!achievementsAwarded.ContainsKey(achievement))
        {
            achievementLeaderboard.SetAchievement(achievement, 100);
            achievementsAwarded[achievement] = true;
        }
    }
}
