/*
 * Mission goal check that is met when every daily piece has been collected. It reports 1 or 0 as
 * the goal's score and raises MISSION_GOAL_COMPLETE whenever the daily set is complete.
 */
using Command;
using IoC;

public class DailyChallengeCompleteMissionCommand : ICommand, IMissionCommand
{
    [Inject]
    public DailyChallengeModel dailyChallengeModel { private get; set; }

    public int amount { private get; set; }

    public int goal { private get; set; }

    public void Execute()
    {
        bool isComplete = dailyChallengeModel.CollectedAllDailyPieces();
        int value = isComplete ? 1 : 0;
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, value);

        if (isComplete)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
