/*
 * Mission goal check on coins collected in the mission: it reports playerCoinsInMission for slot
 * goal and signals completion once it reaches amount.
 */
using Command;
using IoC;

public class CollectCoinsCommand : ICommand, IMissionCommand
{
    [Inject]
    public CoinsModel coinModel { private get; set; }

    public int amount { private get; set; }

    public int goal { private get; set; }

    public void Execute()
    {
        int score = coinModel.playerCoinsInMission;
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, score);

        if (score >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
