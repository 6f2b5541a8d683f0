/// <summary>
/// Zeroes the session and mission session coin counts when an intro area is generated.
/// </summary>
public class ResetSessionCoinsCommand : Command.ICommand {
	
	[IoC.Inject]
	public CoinsModel model{private get; set;}
	
    public void Execute()
    {
		model.sessionCoins = 0;
		model.missionSessionCoins = 0;
    }
}
