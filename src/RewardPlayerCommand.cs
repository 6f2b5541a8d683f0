/// <summary>
/// Pays the daily reward for the current login streak into the user's coins, then tells the model
/// the reward was received.
/// </summary>
public class RewardPlayerCommand : Command.ICommand {

	[IoC.Inject]
	public DailyRewardModel dailyRewardModel{private get; set;}
	
	[IoC.Inject]
	public CoinsModel coinModel{private get; set;}
	
	public void Execute()
	{		
		int rewardAmount = dailyRewardModel.GetRewardValue(dailyRewardModel.consecutiveLogins);
		coinModel.IncreaseUserCoinAmount(rewardAmount);
		
		dailyRewardModel.DailyRewardReceived();
	}
}
