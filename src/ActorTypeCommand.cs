/*
 * Mission goal check that reads how many actors of actorType were destroyed in the mission. It
 * reports the count as the MISSION_GOAL_DATA score for slot goal and raises MISSION_GOAL_COMPLETE
 * once the count reaches amount.
 */
using Command;
using IoC;

public class ActorTypeCommand : ICommand, IMissionCommand
{
    [Inject]
    public ActorModel model { private get; set; }
    
    public int amount { private get; set; }
    
    public int goal { private get; set; }

    public ActorType actorType { private get; set; }

    public void Execute()
    {
        int score = model.GetActorTypeDestroyedInMissionCount(actorType);
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, score);

        if (score >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
