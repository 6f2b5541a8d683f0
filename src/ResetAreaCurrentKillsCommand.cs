/// <summary>
/// Sets the current area's kill count back to zero.
/// </summary>
public class ResetAreaCurrentKillsCommand : Command.ICommand 
{

    [IoC.Inject] public AreaModel areaModel {private get; set;}

    public void Execute ()
    {
        areaModel.areaCurrentKills = 0;
    }
}
