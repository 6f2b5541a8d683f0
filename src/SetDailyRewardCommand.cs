/*
 * Decides at screen setup whether a daily reward is due. If so, it updates the login streak and
 * broadcasts DAILY_REWARD. Otherwise it shows the menu advert, first recording the current time
 * when lastLoggedIn is still 0.
 */
using UnityEngine;

public class SetDailyRewardCommand : Command.ICommand {
	
	[IoC.Inject]
	public DailyRewardModel model{private get; set;}
	
	public void Execute()
	{
		if(model.DisplayDailyReward())
		{
			if(model.ConsecutiveLogin())
			{
				model.consecutiveLogins++;
			}
			else
			{
				model.consecutiveLogins = 0;
			}
			
			Messenger.Broadcast("DAILY_REWARD");
		}
		else
		{
			if(model.lastLoggedIn == 0)
			{
				model.lastLoggedIn = model.CurrentTime();
				
				Messenger.Broadcast("MENU_SCREEN_ADVERT");
			}
			else
			{
				Messenger.Broadcast("MENU_SCREEN_ADVERT");
			}
		}
	}
}
