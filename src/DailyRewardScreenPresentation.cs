/*
 * Shows the daily reward screen on DAILY_REWARD and hides it on MENU_SCREEN_ADVERT, which its own
 * collect button broadcasts, so collecting both closes it and moves on.
 */
using IoC;

public class DailyRewardScreenPresentation :AbstractPresentation, IInitialize  {

	public DailyRewardScreenPresentation ()
	{
	}

	public void OnInject(){
		Messenger.AddListener ("DAILY_REWARD", DisplayScreen);
		Messenger.AddListener ("MENU_SCREEN_ADVERT", HideScreen);
	}

	protected override void SetScreen(){
		analyticsScreen = "DAILY_REWARDS_SCREEN";
		screen = screenModel.dailyRewardScreen;
	}

	public void CollectButton(){
		Messenger.Broadcast ("MENU_SCREEN_ADVERT");
	}
}
