/*
 * Session variant of the actor goal check: reports the session count of destroyed actorType actors
 * for slot goal. It signals completion on every run where that count is at or above amount.
 */
using Command;
using IoC;


public class ActorTypeInSessionCommand : ICommand, IMissionCommand
{
    [Inject]
    public ActorModel model { private get; set; }

    public int amount { private get; set; }

    public int goal { private get; set; }

    public ActorType actorType { private get; set; }

    public void Execute()
    {
        int score = model.GetActorTypeDestroyedCountInSession(actorType);
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, score);

        if (score >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
