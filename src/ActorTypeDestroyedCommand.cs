/*
 * Hands the destroyed actor's type, set before Execute, to
 * ActorModel.EnumerateActorDestroyedCount.
 */
using Command;
using IoC;

public class ActorTypeDestroyedCommand : ICommand
{
    [Inject]
    public ActorModel model { private get; set; }

    public ActorType actorType { private get; set; }

    public void Execute()
    {
        model.EnumerateActorDestroyedCount(actorType);
    }
}
