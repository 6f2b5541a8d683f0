/*
 * After injection, subscribes the reward check to SCREENS_SET and the payout to DAILY_REWARD,
 * which the check broadcasts when a reward is due.
 */
using UnityEngine;

public class DailyRewardController : IoC.IInitialize {

	public DailyRewardController()
	{
	}
	
	[IoC.Inject]
	public Command.ICommandFactory commandFactory{private get; set;}

	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		Command.ICommand setDailyRewardCommand = commandFactory.Build<SetDailyRewardCommand>();
		Messenger.AddListener("SCREENS_SET", setDailyRewardCommand.Execute);
		
		Command.ICommand rewardPlayerCommand = commandFactory.Build<RewardPlayerCommand>();
		Messenger.AddListener("DAILY_REWARD", rewardPlayerCommand.Execute);
	}
}
