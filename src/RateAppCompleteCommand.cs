/*
 * Clears rateAppModel.rateApp, which DisplayRateAppCommand needs set before it shows the prompt.
 */
using IoC;

public class RateAppCompleteCommand : Command.ICommand
{
	[Inject]
	public RateAppModel rateAppModel { private get; set; }

	public void Execute()
	{
		rateAppModel.rateApp = false;
	}
}
