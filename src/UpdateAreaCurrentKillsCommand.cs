/// <summary>
/// Counts one more kill in the current area and broadcasts AREA_KILLS_UPDATED.
/// </summary>
public class UpdateAreaCurrentKillsCommand : Command.ICommand 
{
    [IoC.Inject] public AreaModel areaModel {private get; set;}

    public void Execute ()
    {
        areaModel.areaCurrentKills++;
        Messenger.Broadcast("AREA_KILLS_UPDATED");
    }
}
