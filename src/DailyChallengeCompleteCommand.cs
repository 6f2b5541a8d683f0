/// <summary>
/// Rewards a finished daily challenge according to the current streak. A streak of 1 grants a
/// Cutlas single use, 3 grants an AreaSkip, and 4 or more grants the ultimate mystery box. Any
/// other value, such as 0 or 2, pays the coin amount GetReward returns for it.
/// </summary>
public class DailyChallengeCompleteCommand : Command.ICommand {
	
	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel{private get; set;}
	
	[IoC.Inject]
	public CoinsModel coinsModel{private get; set;}
	
	[IoC.Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel{private get; set;}
	
	[IoC.Inject]
	public UltimateMysteryBoxModel ultimateMysteryBoxModel{private get; set;}
	
	public void Execute()
	{
		int combo = dailyChallengeModel.consecutiveDailyChallengesComplete;
		
		if(combo == 1)
		{
			//cut head off
			powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, 1);
		}
		else if(combo == 3)
		{
			//area skip
			powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip, 1);
		}
		else if(combo >= 4)
		{
			ultimateMysteryBoxModel.ultimateMysteryBoxCollected = true;
		}
		else
		{
			int coinReward = dailyChallengeModel.GetReward(combo);
			coinsModel.IncreaseUserCoinAmount(coinReward);
		}
	}
}
