/// <summary>
/// Stores the given actor data in the model under the data's own parent.
/// </summary>
public class StoreAreaActorCommand : Command.ICommand 
{
    [IoC.Inject] public IGenerateAreaModel model {private get; set;}
    public ActorLevelData actorLevelData {private get; set;}

    public void Execute ()
    {
        model.StoreAreaActorData(actorLevelData, actorLevelData.parent);
    }
}
