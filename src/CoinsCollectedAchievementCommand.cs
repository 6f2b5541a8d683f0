/*
 * Awards coin milestones from CoinsModel.playerCoins using at-least tests. For example, 12000
 * coins broadcasts both the 1000 and 10000 awards on every update, and AwardAchievementCommand
 * drops the repeats.
 */
using Command;
using IoC;

public class CoinsCollectedAchievementCommand : ICommand
{
    [Inject]
    public CoinsModel coinsModel { private get; set; }

    public void Execute()
    {
        int coins = coinsModel.playerCoins;

        if (coins >= 1000) { Award("CollectCoins1000"); }

        if (coins >= 10000) { Award("CollectCoins10000"); }

        if (coins >= 100000) { Award("CollectCoins100000"); }
    }

    private void Award(string type)
    {
        Messenger.Broadcast("AWARD_ACHIEVEMENT", type);
    }
}
