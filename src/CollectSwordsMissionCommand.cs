/*
 * Mission goal check on how many cutlasses the player owns: it reports the count for slot goal and
 * raises completion when it reaches amount.
 */
using Command;
using IoC;


public class CollectSwordsMissionCommand : ICommand, IMissionCommand
{
    [Inject]
    public PlayerCutlassModel playerCutlassModel { private get; set; }

    public int amount { private get; set; }

    public int goal { private get; set; }

    public void Execute()
    {
        int score = playerCutlassModel.PlayerOwnCount();
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, score);

        if (score >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
