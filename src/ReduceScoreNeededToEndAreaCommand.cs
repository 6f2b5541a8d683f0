/// <summary>
/// Lowers the area's end target, then asks for an immediate area-complete check.
/// </summary>
public class ReduceScoreNeededToEndAreaCommand : Command.ICommand 
{

    [IoC.Inject] public AreaModel areaModel {private get; set;}

    public void Execute ()
    {
        areaModel.LowerAmountedNeededToEndArea();
        Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
    }

}
