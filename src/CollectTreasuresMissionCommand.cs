/*
 * Mission goal check on the number of treasures owned, as counted by the ultimate mystery box
 * model: it reports that count for slot goal and raises MISSION_GOAL_COMPLETE once it reaches
 * amount.
 */
using Command;
using IoC;


public class CollectTreasuresMissionCommand : ICommand, IMissionCommand
{
    [Inject]
    public UltimateMysteryBoxModel ultimateMysteryBoxModel { private get; set; }

    public UnlockToken unlockToken { private get; set; }

    public int amount { private get; set; }

    public int goal { private get; set; }

    public void Execute()
    {
        int score = ultimateMysteryBoxModel.GetTreasuresOwnedCount();
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, score);

        if (score >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
