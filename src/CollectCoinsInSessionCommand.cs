/*
 * Mission goal check on missionSessionCoins: it reports the value for slot goal and signals
 * completion once it reaches amount.
 */
using Command;
using IoC;

public class CollectCoinsInSessionCommand : ICommand, IMissionCommand
{
    [Inject]
    public CoinsModel coinModel { private get; set; }

    public int amount{ private get; set; }

    public int goal { private get; set; }

    public void Execute()
    {
        int score = coinModel.missionSessionCoins;
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, score);

        if (score >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
